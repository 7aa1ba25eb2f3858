/*
 * Drives the CharacterController on the same object, cached in Awake, from the horizontal and
 * vertical axes along world x and z; SimpleMove takes a per-second speed and applies gravity.
 */
using UnityEngine;

public class MovementScript : MonoBehaviour
{
    private CharacterController cc;
    public float speed = 10.0f;

    // Use this for initialization
    void Awake()
    {
        cc = GetComponent<CharacterController>();
    }

    void FixedUpdate()
    {
        Vector3 moveDir = Vector3.zero;
        moveDir.x = Input.GetAxis("Horizontal") * speed;
        moveDir.z = Input.GetAxis("Vertical") * speed;

        cc.SimpleMove(moveDir);
    }
}
