/*
 * Plays an animated GIF on a UI Image. The file (from disk, or fetched by GSEG.ImageLoaderMgr into
 * <writable>/imagecache/) is decoded into whole frames with their delays; each frame becomes a
 * sprite, either in a texture of its own or, with m_EnableAtlas, packed into atlas textures of
 * m_MaxTextureSize (at most m_MaxTextureCount of them; the frames that do not fit are left out).
 * A frame larger than m_MaxTextureSize is shrunk when m_ShrinkFrameToFitTexture is set, else the
 * GIF is not shown. Playback follows the GIF's delays times m_Speed, looping unless SetPlayOnce.
 * The callback gets the Image, the transform given with it, and whether the GIF was loaded.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class GSEGifTexture : GSEMonoBehaviour
{
    /// <summary>
    /// loaded is false when the download fails, the data is missing or not decodable, or no frame
    /// could be made, as for an oversized frame with shrinking off.
    /// </summary>
    public delegate void GifLoadStateCallback(Image image, Transform trans, bool loaded);

    public bool m_EnableAtlas = false;
    public int m_MaxTextureSize = 2048;
    public bool m_ShrinkFrameToFitTexture = true;
    /// <summary>
    /// Read only when m_EnableAtlas is set; without an atlas every frame gets its own texture, with
    /// no limit.
    /// </summary>
    public int m_MaxTextureCount = 4;
    /// <summary>
    /// Multiplies the frame time: 2 plays twice as fast, and 0 holds the current frame.
    /// </summary>
    public float m_Speed = 1f;

    /// <summary>
    /// When null, ShowFrame falls back to the Image on this component's GameObject.
    /// </summary>
    private Image mImage;
    private Transform mTrans;
    private GifLoadStateCallback mCallback;

    /// <summary>
    /// mFrames and mDelays are parallel lists, the delay at index i belonging to sprite i;
    /// mFrameTime is the time spent so far on the current frame.
    /// </summary>
    private List<Sprite> mFrames = new List<Sprite>();
    private List<float> mDelays = new List<float>();
    private int mFrameIdx = 0;
    private float mFrameTime = 0f;
    private bool mPlaying = false;
    private bool mPlayOnce = false;

    public void SetLoadStateCallbackParam(Image image, Transform trans, GifLoadStateCallback cb)
    {
        mImage = image;
        mTrans = trans;
        mCallback = cb;
    }

    public void SetPlayOnce(bool once)
    {
        mPlayOnce = once;
    }

    public void PlayGif()
    {
        // Starts only when frames exist; it keeps the current frame instead of going back to the
        // first.
        mPlaying = mFrames.Count > 0;
    }

    public void StopGif()
    {
        mPlaying = false;
    }

    public void PlayFirstFrame()
    {
        ShowFrame(0);
    }

    public void PlayEndFrame()
    {
        // With no frames the index is -1, which ShowFrame ignores.
        ShowFrame(mFrames.Count - 1);
    }

    public void RunLoadGifConroutine(string url)
    {
        // Cache file is <writable>/imagecache/<MD5 hex of the URL>.gif, so a URL already fetched
        // is loaded from disk without a new download.
        string path = GSEFileUtil.CombinePath(GSEFileUtil.GetWritablePath(), "imagecache", GSEFileUtil.GetStringMD5(url) + ".gif");
        if (GSEFileUtil.IsFileExist(path))
        {
            LoadGifByLocalPath(path);
            return;
        }
        GSEG.ImageLoaderMgr.AddDownload(url, path, (ok) =>
        {
            // Unity's overloaded equality makes a destroyed component compare equal to null, so a
            // download that ends after the object is gone does nothing.
            if (this == null)
            {
                return;
            }
            if (ok)
            {
                LoadGifByLocalPath(path);
            }
            else if (mCallback != null)
            {
                mCallback(mImage, mTrans, false);
            }
        });
    }

    public void LoadGifByLocalPath(string path)
    {
        // The old frames are cleared first, so a failed load leaves none and Update returns at
        // once.
        mFrames.Clear();
        mDelays.Clear();
        byte[] data = GSEFileUtil.GetBytesData(path);
        GifDecoder gif = data != null ? GifDecoder.Decode(data) : null;
        if (gif != null)
        {
            MakeSprites(gif);
        }
        bool loaded = mFrames.Count > 0;
        if (loaded)
        {
            ShowFrame(0);
            mPlaying = true;
        }
        if (mCallback != null)
        {
            mCallback(mImage, mTrans, loaded);
        }
    }

    /// <summary>
    /// Example: a 4000x1000 GIF with m_MaxTextureSize 2048 gives scale min(0.512, 2.048) = 0.512,
    /// so frames become 2048x512; with shrinking off such a GIF gets no frames.
    /// </summary>
    void MakeSprites(GifDecoder gif)
    {
        int w = gif.width, h = gif.height;
        if (w > m_MaxTextureSize || h > m_MaxTextureSize)
        {
            if (!m_ShrinkFrameToFitTexture)
            {
                return;
            }
            float scale = Mathf.Min((float)m_MaxTextureSize / w, (float)m_MaxTextureSize / h);
            w = Mathf.Max(1, (int)(w * scale));
            h = Mathf.Max(1, (int)(h * scale));
        }

        // Frames per atlas row and per atlas. Example: 200x150 frames in 2048 textures give perRow
        // 10 and perAtlas 10 * 13 = 130, in a 2000x1950 texture. Without the atlas both are 1 and
        // each texture is exactly one frame.
        int perRow = m_EnableAtlas ? m_MaxTextureSize / w : 1;
        int perAtlas = m_EnableAtlas ? perRow * (m_MaxTextureSize / h) : 1;
        Texture2D atlas = null;
        int textures = 0;
        for (int i = 0; i < gif.frames.Count; i++)
        {
            int slot = i % perAtlas;
            if (slot == 0)
            {
                // Once m_MaxTextureCount atlases are full the remaining frames are dropped; with
                // the numbers above, 4 atlases hold 520 frames.
                if (m_EnableAtlas && textures >= m_MaxTextureCount)
                {
                    break;
                }
                atlas = m_EnableAtlas ? new Texture2D(perRow * w, ((perAtlas + perRow - 1) / perRow) * h) : new Texture2D(w, h);
                textures++;
            }
            // Slot position in the atlas: with perRow 10, slot 23 starts at x 3*w, y 2*h.
            int x0 = (slot % perRow) * w;
            int y0 = (slot / perRow) * h;
            Color32[] frame = gif.frames[i];
            for (int y = 0; y < h; y++)
            {
                // GIF rows run top-down, texture rows bottom-up.
                int srcY = (h - 1 - y) * gif.height / h;
                for (int x = 0; x < w; x++)
                {
                    // Nearest-pixel sampling of the full-size frame; unshrunk, w equals gif.width
                    // and x maps to itself, while for 4000 shrunk to 2048, x 2047 reads source
                    // column 3998.
                    atlas.SetPixel(x0 + x, y0 + y, frame[srcY * gif.width + x * gif.width / w]);
                }
            }
            // Applied after every frame so the pixels are uploaded before the sprite is made; a
            // shared atlas is uploaded again as each later frame is drawn into it.
            atlas.Apply();
            mFrames.Add(Sprite.Create(atlas, new Rect(x0, y0, w, h), new Vector2(0.5f, 0.5f)));
            mDelays.Add(gif.delays[i]);
        }
    }

    void ShowFrame(int idx)
    {
        // Out-of-range indexes, including any index on an empty list, are ignored.
        if (idx < 0 || idx >= mFrames.Count)
        {
            return;
        }
        mFrameIdx = idx;
        // Reset here; Update then overwrites it with the time left over from the previous frame.
        mFrameTime = 0f;
        Image image = mImage != null ? mImage : GetComponent<Image>();
        if (image != null)
        {
            image.sprite = mFrames[idx];
        }
    }

    void Update()
    {
        if (!mPlaying || mFrames.Count == 0)
        {
            return;
        }
        // Example with delays of 0.1 and a 0.25 s tick: frame 0 passes with 0.15 left, frame 1
        // with 0.05 left, and frame 2 stays, so a long tick skips frames instead of slowing
        // playback. Every delay is above zero, so the loop ends.
        mFrameTime += Time.deltaTime * m_Speed;
        while (mPlaying && mFrameTime >= mDelays[mFrameIdx])
        {
            float over = mFrameTime - mDelays[mFrameIdx];
            // In play-once mode playback stops with the last frame still shown; otherwise the
            // modulo wraps back to frame 0.
            if (mFrameIdx + 1 >= mFrames.Count && mPlayOnce)
            {
                mPlaying = false;
                return;
            }
            ShowFrame((mFrameIdx + 1) % mFrames.Count);
            mFrameTime = over;
        }
    }

    /// <summary>
    /// GIF87a/89a decoding into whole frames (the logical screen after each image is drawn, with
    /// the disposal methods applied) and their delays in seconds.
    /// </summary>
    class GifDecoder
    {
        /// <summary>
        /// Size of the GIF's logical screen; each frame holds width*height pixels, row-major with
        /// the top row first.
        /// </summary>
        public int width;
        public int height;
        public List<Color32[]> frames = new List<Color32[]>();
        public List<float> delays = new List<float>();

        /// <summary>
        /// The whole file and the read cursor that U8, U16, ReadColorTable and ReadSubBlocks
        /// advance.
        /// </summary>
        byte[] mData;
        int mPos;

        public static GifDecoder Decode(byte[] data)
        {
            // A read by U8, U16 or ReadColorTable past the end of the data, as in a cut-off file,
            // throws IndexOutOfRangeException here and makes Decode return null.
            try
            {
                GifDecoder d = new GifDecoder { mData = data };
                return d.Parse() ? d : null;
            }
            catch (System.IndexOutOfRangeException)
            {
                return null;
            }
        }

        int U8() { return mData[mPos++]; }
        /// <summary>
        /// Little-endian: bytes 0x40 0x01 give 0x0140 = 320.
        /// </summary>
        int U16() { int v = mData[mPos] | mData[mPos + 1] << 8; mPos += 2; return v; }

        Color32[] ReadColorTable(int size)
        {
            Color32[] table = new Color32[size];
            for (int i = 0; i < size; i++)
            {
                // Three bytes per entry (red, green, blue); every table colour is fully opaque.
                table[i] = new Color32(mData[mPos], mData[mPos + 1], mData[mPos + 2], 255);
                mPos += 3;
            }
            return table;
        }

        /// <summary>
        /// Data comes as sub-blocks, each a length byte and that many bytes, ending at a zero
        /// length byte; the parts are joined in order.
        /// </summary>
        byte[] ReadSubBlocks()
        {
            MemoryStream ms = new MemoryStream();
            int len;
            while ((len = U8()) > 0)
            {
                ms.Write(mData, mPos, len);
                mPos += len;
            }
            return ms.ToArray();
        }

        bool Parse()
        {
            // Only the "GIF" signature and 13 bytes, the header plus the logical screen
            // descriptor, are checked; the version is not.
            if (mData.Length < 13 || mData[0] != 'G' || mData[1] != 'I' || mData[2] != 'F')
            {
                return false;
            }
            mPos = 6;
            width = U16();
            height = U16();
            // Bit 0x80 flags a global colour table, and the low three bits n give 2 << n entries,
            // for example n = 7 gives 256.
            int packed = U8();
            U8(); // background colour index: disposed areas become transparent, as browsers show them
            // Skips the pixel aspect ratio byte.
            U8();
            Color32[] globalTable = (packed & 0x80) != 0 ? ReadColorTable(2 << (packed & 7)) : null;

            // Starts fully transparent, as default Color32 values are all zero.
            Color32[] canvas = new Color32[width * height];
            // Values from a graphic control extension, applied to the next image only and reset
            // after it.
            int disposal = 0, transparent = -1;
            float delay = 0.1f;
            while (mPos < mData.Length)
            {
                int block = U8();
                if (block == 0x3B)
                {
                    break;
                }
                if (block == 0x21)
                {
                    int label = U8();
                    if (label == 0xF9)
                    {
                        // Skips the block size byte; the packed byte holds the disposal method in
                        // bits 2 to 4 and the transparency flag in bit 0.
                        U8();
                        int gce = U8();
                        disposal = (gce >> 2) & 7;
                        int hundredths = U16();
                        // Delays are in hundredths of a second, so 5 gives 0.05 s; 0 becomes 0.1
                        // s, which keeps every delay above zero for Update.
                        delay = hundredths > 0 ? hundredths / 100f : 0.1f;
                        int index = U8();
                        transparent = (gce & 1) != 0 ? index : -1;
                        // Reads the block terminator.
                        U8();
                    }
                    else
                    {
                        // Other extensions, such as comments and application data, are skipped;
                        // the label was read, then all of their sub-blocks.
                        ReadSubBlocks();
                    }
                    continue;
                }
                if (block != 0x2C)
                {
                    // An unknown block ends parsing but keeps the frames decoded so far.
                    return frames.Count > 0;
                }

                int left = U16(), top = U16(), w = U16(), h = U16();
                int imgPacked = U8();
                // A local colour table takes precedence over the global one for this image only.
                Color32[] table = (imgPacked & 0x80) != 0 ? ReadColorTable(2 << (imgPacked & 7)) : globalTable;
                int minCodeSize = U8();
                byte[] indices = Lzw(ReadSubBlocks(), minCodeSize, w * h);
                // Disposal 3 restores the canvas as it was before this image, so that state is
                // saved before drawing.
                Color32[] before = disposal == 3 ? (Color32[])canvas.Clone() : null;

                int[] rows = RowOrder(h, (imgPacked & 0x40) != 0);
                for (int r = 0; r < h; r++)
                {
                    int y = top + rows[r];
                    for (int x = 0; x < w; x++)
                    {
                        int ci = indices[r * w + x];
                        // Skipped pixels keep the canvas colour from earlier images, which is how
                        // transparent parts show earlier frames through; out-of-range indexes and
                        // pixels outside the screen are skipped too.
                        if (ci == transparent || table == null || ci >= table.Length || y >= height || left + x >= width)
                        {
                            continue;
                        }
                        canvas[y * width + left + x] = table[ci];
                    }
                }
                // Stored as a copy, because the canvas goes on changing with later images.
                frames.Add((Color32[])canvas.Clone());
                delays.Add(delay);

                if (disposal == 2)
                {
                    // Disposal 2 clears this image's rectangle to transparent, clipped to the
                    // screen, before the next image.
                    for (int y = top; y < top + h && y < height; y++)
                    {
                        for (int x = left; x < left + w && x < width; x++)
                        {
                            canvas[y * width + x] = new Color32(0, 0, 0, 0);
                        }
                    }
                }
                else if (disposal == 3)
                {
                    canvas = before;
                }
                // Any other disposal value leaves the canvas as drawn.
                disposal = 0;
                transparent = -1;
                delay = 0.1f;
            }
            return frames.Count > 0;
        }

        // Row r of the image data is image row RowOrder[r]; interlaced images come in four passes.
        static int[] RowOrder(int h, bool interlaced)
        {
            // Example for interlaced h = 10: pass 0 gives rows 0, 8; pass 1 row 4; pass 2 rows 2,
            // 6; pass 3 rows 1, 3, 5, 7, 9, so the order is 0,8,4,2,6,1,3,5,7,9.
            int[] rows = new int[h];
            if (!interlaced)
            {
                for (int i = 0; i < h; i++)
                {
                    rows[i] = i;
                }
                return rows;
            }
            int n = 0;
            int[] starts = { 0, 4, 2, 1 };
            int[] steps = { 8, 8, 4, 2 };
            for (int pass = 0; pass < 4; pass++)
            {
                for (int y = starts[pass]; y < h; y += steps[pass])
                {
                    rows[n++] = y;
                }
            }
            return rows;
        }

        static byte[] Lzw(byte[] data, int minCodeSize, int pixelCount)
        {
            byte[] output = new byte[pixelCount];
            // For minCodeSize 8: clear is 256, end 257, new codes start at 258 and codes start 9
            // bits wide; codes below clear stand for single colour indices.
            int clear = 1 << minCodeSize, end = clear + 1;
            int[] prefix = new int[4096];
            byte[] suffix = new byte[4096];
            byte[] stack = new byte[4097];
            int codeSize = minCodeSize + 1, next = clear + 2, old = -1;
            byte first = 0;
            int bits = 0, bitCount = 0, pos = 0, outPos = 0;
            for (int i = 0; i < clear; i++)
            {
                suffix[i] = (byte)i;
            }
            while (outPos < pixelCount)
            {
                while (bitCount < codeSize)
                {
                    if (pos >= data.Length)
                    {
                        // If the data runs out, the indices not yet written stay 0.
                        return output;
                    }
                    // Codes are packed least significant bit first, so new bytes go above the bits
                    // still held.
                    bits |= data[pos++] << bitCount;
                    bitCount += 8;
                }
                int code = bits & ((1 << codeSize) - 1);
                bits >>= codeSize;
                bitCount -= codeSize;

                if (code == clear)
                {
                    codeSize = minCodeSize + 1;
                    next = clear + 2;
                    old = -1;
                    continue;
                }
                if (code == end)
                {
                    break;
                }
                // The first code after a clear is output as it is and adds no table entry.
                if (old == -1)
                {
                    first = suffix[code];
                    output[outPos++] = first;
                    old = code;
                    continue;
                }

                int top = 0, cur = code;
                // A code not yet in the table stands for the previous string plus its own first
                // index.
                if (code >= next)
                {
                    stack[top++] = first;
                    cur = old;
                }
                // Follows the prefix chain back to a single index, collecting the string in
                // reverse on the stack; output stops at pixelCount.
                while (cur >= clear)
                {
                    stack[top++] = suffix[cur];
                    cur = prefix[cur];
                }
                first = suffix[cur];
                stack[top++] = first;
                while (top > 0 && outPos < pixelCount)
                {
                    output[outPos++] = stack[--top];
                }
                // The table holds at most 4096 codes; the width grows at each power of two, for
                // example to 10 bits when next reaches 512, and stays at 12 until a clear code
                // resets it.
                if (next < 4096)
                {
                    prefix[next] = old;
                    suffix[next] = first;
                    next++;
                    if (next == (1 << codeSize) && codeSize < 12)
                    {
                        codeSize++;
                    }
                }
                old = code;
            }
            return output;
        }
    }
}
