/*
 * Cancels any change in the object's world yaw in LateUpdate, so parents turning around Y do not
 * turn it. The reference yaw is taken again whenever the root changes.
 */
using UnityEngine;

public class KeepSelfRotation : MonoBehaviour
{
    public Transform rootNode = null;
    private float curAngle = 0;
    private float lastAngle = 0;

    private float offset = 0;
    private float timer = 0;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (rootNode != transform.root)
        {
            rootNode = transform.root;
            lastAngle = transform.rotation.eulerAngles.y;
        }
    }

    void LateUpdate()
    {
        if (rootNode != null)
        {
            curAngle = transform.rotation.eulerAngles.y;
            if (curAngle != lastAngle)
            {
                offset = curAngle - lastAngle;
                // Rotating by the negative difference restores the previous yaw; e.g. last 90, now
                // 120 gives a rotate of -30.
                transform.Rotate(new Vector3(0, -offset, 0));
            }
            lastAngle = transform.rotation.eulerAngles.y;
        }
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
        // Nulling the root makes Update take a fresh reference yaw after re-enabling, so a turn
        // made while disabled is kept.
        rootNode = null;
    }
}
