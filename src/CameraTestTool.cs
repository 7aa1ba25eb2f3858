/*
 * Moves a camera toward a fixed offset from a target each frame and keeps it aimed at the target,
 * with one offset for each follow mode. Stay leaves the camera where it is, and nothing happens
 * while no target is set.
 */
using UnityEngine;
using System;

[System.Serializable]
public class CameraTestTool : MonoBehaviour {

    public Camera camera;
    public GameObject target;
    bool followTarget;
    public CameraMode mode= CameraMode.Stay;

    public Vector3 behindOffset = new Vector3(0, 10, -20);
    public Vector3 frontOffset = new Vector3(0, 10, 20);
    public Vector3 leftOffset = new Vector3(-20, 10, 0);
    public Vector3 rightOffset = new Vector3(20, 10, 0);

    public float moveSpeed = 1f;

    // Use this for initialization
    void Start () {
        // Falls back to a Camera on the same object when none is assigned.
        if(camera == null)
        {
            camera = this.GetComponent<Camera>();
        }

    }
	
	// Update is called once per frame
	void Update () {
        if(target == null)
        {
            return;
        }

        Vector3 targetPos = target.transform.position;
        Vector3 cameraOffset = Vector3.zero;

        switch(mode)
        {
            case CameraMode.Stay:
                //camera position keep stop
                cameraOffset = camera.transform.position;
                break;
            case CameraMode.FollowTarget_Behind:
                cameraOffset = targetPos + behindOffset;
                break;
            case CameraMode.FollowTarget_Front:
                cameraOffset = targetPos + frontOffset;
                break;
            case CameraMode.FollowTarget_Left:
                cameraOffset = targetPos + leftOffset;
                break;
            case CameraMode.FollowTarget_Right:
                cameraOffset = targetPos + rightOffset;
                break;
            default:
                break;
        }

        if (mode != CameraMode.Stay)
        {
            // Lerp moves the camera by a fraction moveSpeed times deltaTime of the remaining
            // distance. With moveSpeed 1 at 60 frames per second, about 1/60 of the gap closes
            // each frame, so the camera eases in. Lerp clamps the fraction at 1.
            camera.transform.position = Vector3.Lerp(camera.transform.position, cameraOffset, moveSpeed * Time.deltaTime);
            camera.transform.LookAt(targetPos);
        }
    }

    public enum CameraMode
    {
        Stay,
        FollowTarget_Behind,
        FollowTarget_Front,
        FollowTarget_Left,
        FollowTarget_Right,
    }
    
}
