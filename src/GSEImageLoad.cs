/*
 * Shows a picture from disk or from the web on a UI Image. A local file is decoded into a texture,
 * shrunk to fit the size asked for, and set as the Image's sprite. A web picture is fetched by
 * GSEG.ImageLoaderMgr into <writable>/imagecache/ (named by its MD5, or the URL's when none is
 * given) and reused from there while its MD5 matches. The callback gets the Image, the transform
 * given with it, and whether the picture was shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class GSEImageLoad : GSEMonoBehaviour
{
    public delegate void ImageLoadStateCallback(Image image, Transform trans, bool loaded);

    private Image mImage;
    private Transform mTrans;
    private ImageLoadStateCallback mCallback;

    public void SetLoadStateCallbackParam(Image image, Transform trans, ImageLoadStateCallback cb)
    {
        mImage = image;
        mTrans = trans;
        mCallback = cb;
    }

    public void LoadLocalImageFast(Image image, Transform trans, ImageLoadStateCallback cb, string path, int forWidth, int forHeight)
    {
        SetLoadStateCallbackParam(image, trans, cb);
        LoadImageByLocalPath(path, forWidth, forHeight);
    }

    public void LoadImageByLocalPath(string path, int maxWidth, int maxHeight)
    {
        Image image = mImage != null ? mImage : GetComponent<Image>();
        Texture2D tex = LoadTexture(path, maxWidth, maxHeight);
        if (tex != null && image != null)
        {
            image.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
        }
        if (mCallback != null)
        {
            mCallback(image, mTrans, tex != null && image != null);
        }
    }

    public void RunLoadImageConroutine(string url, int maxWidth, int maxHeight, string md5)
    {
        string name = string.IsNullOrEmpty(md5) ? GSEFileUtil.GetStringMD5(url) : md5;
        string path = GSEFileUtil.CombinePath(GSEFileUtil.GetWritablePath(), "imagecache", name);
        if (IsCacheValid(path, md5))
        {
            LoadImageByLocalPath(path, maxWidth, maxHeight);
            return;
        }
        GSEG.ImageLoaderMgr.AddDownload(url, path, (ok) =>
        {
            if (this == null)
            {
                return;
            }
            if (ok && IsCacheValid(path, md5))
            {
                LoadImageByLocalPath(path, maxWidth, maxHeight);
            }
            else if (mCallback != null)
            {
                mCallback(mImage, mTrans, false);
            }
        });
    }

    static bool IsCacheValid(string path, string md5)
    {
        return GSEFileUtil.IsFileExist(path) && (string.IsNullOrEmpty(md5) || GSEPatchUnzipper.CheckFileMD5(path, md5));
    }

    /// <summary>
    /// The picture file decoded into a texture no larger than the size given (0 = no limit), or
    /// null when it is missing or not a picture.
    /// </summary>
    public static Texture2D LoadTexture(string path, int maxWidth, int maxHeight)
    {
        byte[] data = GSEFileUtil.GetBytesData(path);
        if (data == null)
        {
            return null;
        }
        Texture2D tex = new Texture2D(2, 2);
        if (!tex.LoadImage(data))
        {
            return null;
        }
        float scale = 1f;
        if (maxWidth > 0 && tex.width > maxWidth)
        {
            scale = Mathf.Min(scale, (float)maxWidth / tex.width);
        }
        if (maxHeight > 0 && tex.height > maxHeight)
        {
            scale = Mathf.Min(scale, (float)maxHeight / tex.height);
        }
        if (scale >= 1f)
        {
            return tex;
        }
        int w = Mathf.Max(1, (int)(tex.width * scale));
        int h = Mathf.Max(1, (int)(tex.height * scale));
        Color[] pixels = new Color[w * h];
        for (int y = 0; y < h; y++)
        {
            for (int x = 0; x < w; x++)
            {
                pixels[y * w + x] = tex.GetPixel(x * tex.width / w, y * tex.height / h);
            }
        }
        Texture2D small = new Texture2D(w, h);
        small.SetPixels(pixels);
        small.Apply();
        return small;
    }
}
