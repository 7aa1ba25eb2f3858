/*
 * Takes a screenshot on request: when capture is set, the next LateUpdate renders one frame from a
 * camera into an off-screen texture of resWidth by resHeight, reads it back and writes a
 * timestamped PNG under a screenshots folder in the data path. If a camera is assigned, a
 * temporary child copy of it does the rendering and is destroyed afterwards. If none is assigned,
 * the component's own Camera is used. With cullBG the background is cleared to transparent black
 * and the image keeps an alpha channel. capture clears itself, so each request writes one file.
 */
using UnityEngine;
using System.IO;

[ExecuteInEditMode]
public class CaptureCamera : MonoBehaviour {

    static public string ScreenShotName(int width, int height)
    {
        // Example: a 1920x1080 capture gives screenshots/screen_1920x1080_ followed by a
        // seconds-resolution timestamp and .png.
        return string.Format("{0}/screenshots/screen_{1}x{2}_{3}.png",
                             Application.dataPath,
                             width, height,
                             System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
    }

    public Camera camera;
    private Camera captureCamera = null;
    public bool capture = false;
    public bool cullBG = false;
    public int resWidth = 1920;
    public int resHeight = 1080;

    /// <summary>
    /// Fully transparent black, used as the clear colour under cullBG so that the background pixels
    /// get alpha 0.
    /// </summary>
    Color cullColor = new Color(0f, 0f, 0f, 0f);
    private Color backgroundColor = Color.black;
    private CameraClearFlags clearFlags = CameraClearFlags.Nothing;

    private void LateUpdate()
    {
        Camera cam = camera;
        if (capture)
        {
            // With no camera assigned, the component's own Camera is stored in camera and used
            // directly. If there is none, capture stays set and the request is retried each frame.
            if (camera == null)
            {
                camera = GetComponent<Camera>();
                if (camera == null)
                    return;
                cam = camera;
            }
            else
            {
                // The copy sits at zero local offset and rotation, so it renders the same view.
                // Its copied CaptureCamera is removed so the copy does not run a capture of its
                // own.
                GameObject copyCameraObj = Instantiate(camera.gameObject);
                copyCameraObj.transform.SetParent(camera.transform);
                copyCameraObj.transform.localPosition = Vector3.zero;
                copyCameraObj.transform.localRotation = Quaternion.identity;

                captureCamera = copyCameraObj.GetComponent<Camera>();
                cam = captureCamera;

                CaptureCamera captureCam = copyCameraObj.GetComponent<CaptureCamera>();
                DestroyImmediate(captureCam);
            }


            // The active render texture is saved here and restored after the read.
            RenderTexture rt = RenderTexture.active;
            RenderTexture save = new RenderTexture(resWidth, resHeight, 24);
            cam.targetTexture = save;

            if (cullBG)
            {
                // The camera's own clear settings are saved here and put back once rendering is
                // done.
                clearFlags = cam.clearFlags;
                backgroundColor = cam.backgroundColor;
                cam.clearFlags = CameraClearFlags.SolidColor;
                cam.backgroundColor = cullColor;
            }

            TextureFormat textureFmt = TextureFormat.RGB24;
            if (cullBG)
            {
                textureFmt = TextureFormat.RGBA32;
            }
            Texture2D screenShot = new Texture2D(resWidth, resHeight, textureFmt, false);
            cam.Render();
            // ReadPixels reads from the active render texture, so save must be made active before
            // the read.
            RenderTexture.active = save;
            screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);
            cam.targetTexture = null;

            if (cullBG)
            {
                cam.clearFlags = clearFlags;
                cam.backgroundColor = backgroundColor;
            }

            RenderTexture.active = rt;
            DestroyImmediate(save);


            byte[] bytes = screenShot.EncodeToPNG();
            DestroyImmediate(screenShot);
            string filename = ScreenShotName(resWidth, resHeight);

            string dir = Path.GetDirectoryName(filename);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            System.IO.File.WriteAllBytes(filename, bytes);
            Debug.Log(string.Format("Took screenshot to: {0}", filename));

            // Clearing the flag limits each request to one file. After that, any temporary camera
            // copy is destroyed.
            capture = false;

            if (captureCamera != null)
            {
                DestroyImmediate(captureCamera.gameObject);
                captureCamera = null;
            }
        }
    }
}
