/*
 * Each frame zeroes the chosen world Euler angles. It also pins the chosen axes of the world
 * offset from the hierarchy root to the value taken at Start, so on those axes the object keeps
 * that distance from the root as the root moves.
 */
using UnityEngine;

public class FreezeRotationController : MonoBehaviour
{
    public bool freezeX;
    public bool freezeY;
    public bool freezeZ;
    public bool freezeOffsetX;
    public bool freezeOffsetY;
    public bool freezeOffsetZ;
    private Vector3 angle = Vector3.zero;
    private Vector3 offset = Vector3.zero;
    // Use this for initialization
    void Start()
    {
        // The offset is taken once; reparenting later changes transform.root but not this value.
        offset = transform.position - transform.root.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (!freezeX && !freezeY && !freezeZ && !freezeOffsetX && !freezeOffsetY && !freezeOffsetZ)
        {
            return;
        }
        Quaternion curRotation = transform.rotation;
        float x = curRotation.eulerAngles.x;
        float y = curRotation.eulerAngles.y;
        float z = curRotation.eulerAngles.z;

        if (freezeX) x = 0;
        if (freezeY) y = 0;
        if (freezeZ) z = 0;

        // Rotation is rebuilt from eulerAngles, so only flagged axes change; e.g. (30, 200, 10)
        // with freezeY gives (30, 0, 10).
        transform.rotation = Quaternion.Euler(x, y, z);


        if (!freezeOffsetX && !freezeOffsetY && !freezeOffsetZ)
        {
            return;
        }

        Vector3 pos = transform.position - transform.root.position;
        if (freezeOffsetX)
        {
            pos.x = offset.x;
        }
        if (freezeOffsetY)
        {
            pos.y = offset.y;
        }
        if (freezeOffsetZ)
        {
            pos.z = offset.z;
        }
        transform.position = transform.root.position + pos;
    }
}
