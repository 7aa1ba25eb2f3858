/*
 * On each physics step, places the object at the target's position plus a fixed world offset and
 * turns it to face the target; with no target, nothing moves.
 */
using UnityEngine;

public class AttachCamera : MonoBehaviour
{
    private Transform myTransform;
    public Transform target;
    public Vector3 offset = new Vector3(0f, 5f, -5f);

    // Use this for initialization
    void Start()
    {
        myTransform = transform;
    }

    void FixedUpdate()
    {
        if (target != null)
        {
            myTransform.position = target.position + offset;
            myTransform.LookAt(target.position, Vector3.up);
        }
    }
}
