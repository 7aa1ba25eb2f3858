/*
 * Takes periodic screen captures. After a startup delay, it renders every camera into a new render
 * texture at a fixed interval and keeps the latest few in memory. On destroy it writes up to three
 * of them to JPEG files in the persistent data path, then frees all the textures. Update drives
 * the timing, CapturePic renders and bounds the list, and OnDestroy saves the files.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CaptureScreenUtil : MonoBehaviour
{
    public List<RenderTexture> capPictures = new List<RenderTexture>();
    private int width = 1280;
    private int height = 720;
    private int depth = 16;
    /// <summary>
    /// An 11th capture drops the oldest.
    /// </summary>
    private int maxPics = 10;
    public float internalTime = 5;
    private float maxMemLimit = 30f;
    private RenderTextureFormat targetFormat;
    /// <summary>
    /// Seconds before the interval timer starts counting.
    /// </summary>
    private float delayTime = 10;


    private float eachTimer;
    private float delayTimer;

    void Awake()
    {
        TestTextureFormat();
        Debug.LogError(targetFormat);
    }

    void TestTextureFormat()
    {
        // If ARGB32 is unsupported, targetFormat keeps its default value.
        if (SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.ARGB32))
        {
            targetFormat = RenderTextureFormat.ARGB32;
            return;
        }
    }

    void Update()
    {
        if (delayTimer < delayTime)
        {
            delayTimer += Time.deltaTime;
            return;
        }
        eachTimer += Time.deltaTime;
        if (eachTimer > internalTime)
        {
            // Subtracting keeps the remainder so captures stay on the interval grid. Example: 5.02
            // leaves 0.02.
            eachTimer -= internalTime;
            CapturePic();
        }
    }

    void CapturePic()
    {

        RenderTexture targetTexture = new RenderTexture(width, height, depth, targetFormat);

        Camera[] cams = Camera.allCameras;
        // Moves uiCamera to the end and mainCamera to the front, so the main view renders first
        // and the UI last, over it.
        for (int i = 0; i < cams.Length; i++)
        {
            if (cams[i].gameObject.name == "uiCamera")
            {
                Camera tempMainCam = cams[i];
                cams[i] = cams[cams.Length - 1];
                cams[cams.Length - 1] = tempMainCam;
            }
            if (cams[i].gameObject.name == "mainCamera")
            {
                Camera tempMainCam = cams[i];
                cams[i] = cams[0];
                cams[0] = tempMainCam;
            }
        }

        for (int i = 0; i < cams.Length; i++)
        {
            // Every camera renders into the same texture in array order.
            cams[i].targetTexture = targetTexture;
            cams[i].Render();
        }
        capPictures.Add(targetTexture);
        if (capPictures.Count > maxPics)
        {
            // Index 0 is the oldest.
            capPictures[0].Release();
            UnityEngine.Object.Destroy(capPictures[0]);
            capPictures.RemoveAt(0);
        }

        for (int i = 0; i < cams.Length; i++)
        {
            // Cleared so the cameras go back to rendering to the screen.
            cams[i].targetTexture = null;
        }
        Debug.LogError("截屏：" + capPictures.Count.ToString());
    }

    void OnDestroy()
    {

        Debug.LogError("正在保存图片");
        // Index 0 is the oldest, so these are the three oldest captures kept.
        for (int i = 0; i < capPictures.Count && i < 3; i++)
        {
            Texture2D curTexture = new Texture2D(capPictures[i].width, capPictures[i].height, TextureFormat.RGB24, false);
            // ReadPixels reads from the active render texture.
            RenderTexture.active = capPictures[i];
            var lastTime = DateTime.Now;

            curTexture.ReadPixels(new Rect(0, 0, capPictures[i].width, capPictures[i].height), 0, 0);
            var now = DateTime.Now;
            Debug.LogError("readPixelsTime:" + (now - lastTime).TotalMilliseconds);

            // The name is a random number from 0 to 99999. FileMode.Create overwrites a file with
            // the same name.
            System.IO.FileStream file = System.IO.File.Open(GSEFileUtil.CombinePath(Application.persistentDataPath, UnityEngine.Random.Range(0, 100000) + ".jpg"), System.IO.FileMode.Create);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(file);
            writer.Write(curTexture.EncodeToJPG());
            file.Close();
            UnityEngine.Object.Destroy(curTexture);

        }
        RenderTexture.active = null;
        for (int i = 0; i < capPictures.Count; i++)
        {
            capPictures[i].Release();
            UnityEngine.Object.Destroy(capPictures[i]);
        }
        capPictures.Clear();
    }
}
