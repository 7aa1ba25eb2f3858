using UnityEngine;

[ExecuteInEditMode]
public class CameraLRMirror : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		//Make the camera flip over the x axis

		Camera cam = gameObject.GetComponent<Camera> ();
		
		cam.ResetWorldToCameraMatrix ();
		cam.ResetProjectionMatrix ();   
		
		Matrix4x4 rMatrix = cam.projectionMatrix;
		cam.projectionMatrix = rMatrix * Matrix4x4.Scale (new Vector3 (-1, 1, 1));
	}
	
	// Fix issues with backface and normal directions due to the mirroring
	void OnPreRender ()
	{
		GL.invertCulling = true;
	}

	void OnPostRender ()
	{
		GL.invertCulling = false;
	}
}
