/*
 * Moves the object with the keyboard in its own local space: D and A along x, Q up and E down
 * along y, W and S along z. Each step is speed times Time.deltaTime, so speed is in units per
 * second at any frame rate, and holding opposite keys cancels out.
 */
using UnityEngine;

public class WASD : MonoBehaviour {

	public float speed = 5f;

	void Start () {
		
	}

	void Update () {

        if (Input.GetKey(KeyCode.D))
        {
            this.transform.Translate(new Vector3(speed * Time.deltaTime, 0, 0));
        }
        if (Input.GetKey(KeyCode.A))
        {
            this.transform.Translate(new Vector3(-speed * Time.deltaTime, 0, 0));
        }

        if (Input.GetKey(KeyCode.E))
        {
            this.transform.Translate(new Vector3(0, -speed * Time.deltaTime, 0));
        }
        if (Input.GetKey(KeyCode.Q))
        {
            this.transform.Translate(new Vector3(0, speed * Time.deltaTime, 0));
        }

        if (Input.GetKey(KeyCode.S))
        {
            this.transform.Translate(new Vector3(0, 0, -speed * Time.deltaTime));
        }
        if (Input.GetKey(KeyCode.W))
        {
            this.transform.Translate(new Vector3(0, 0, speed * Time.deltaTime));
        }
    }
}
