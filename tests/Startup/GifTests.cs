using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Startup
{
    // An animated GIF on a UI Image: decoded frames (a partial, transparent second frame drawn over
    // the first), shown in turn after their delays, once when asked.
    [Collection("player")]
    public class GifTests : IDisposable
    {
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1gif_" + Guid.NewGuid().ToString("N"));

        public GifTests()
        {
            HeadlessPlayer.Reset();
            Directory.CreateDirectory(mRoot);
        }

        public void Dispose()
        {
            HeadlessPlayer.Reset();
            Directory.Delete(mRoot, true);
        }

        // LZW data of 2-bit indices that never grows past 3-bit codes: a clear code before every
        // two pixels.
        static byte[] Lzw(int[] pixels)
        {
            var codes = new List<int>();
            for (int i = 0; i < pixels.Length; i++)
            {
                if (i % 2 == 0) codes.Add(4);
                codes.Add(pixels[i]);
            }
            codes.Add(5);
            var bytes = new List<byte>();
            int bits = 0, count = 0;
            foreach (int c in codes)
            {
                bits |= c << count;
                count += 3;
                while (count >= 8) { bytes.Add((byte)bits); bits >>= 8; count -= 8; }
            }
            if (count > 0) bytes.Add((byte)bits);
            return bytes.ToArray();
        }

        static void Image(List<byte> gif, int delay, int transparent, int left, int top, int w, int h, int[] pixels)
        {
            gif.AddRange(new byte[] { 0x21, 0xF9, 4, (byte)(transparent >= 0 ? 1 : 0), (byte)delay, 0, (byte)Math.Max(transparent, 0), 0 });
            gif.AddRange(new byte[] { 0x2C, (byte)left, 0, (byte)top, 0, (byte)w, 0, (byte)h, 0, 0, 2 });
            byte[] data = Lzw(pixels);
            gif.Add((byte)data.Length);
            gif.AddRange(data);
            gif.Add(0);
        }

        [Fact]
        public void GifFramesComposeAndPlayOnceAfterTheirDelays()
        {
            // 2x2 screen, colours: 0 red, 1 green, 2 blue, 3 white.
            var gif = new List<byte>();
            gif.AddRange(System.Text.Encoding.ASCII.GetBytes("GIF89a"));
            gif.AddRange(new byte[] { 2, 0, 2, 0, 0x81, 0, 0, 255, 0, 0, 0, 255, 0, 0, 0, 255, 255, 255, 255 });
            Image(gif, 10, -1, 0, 0, 2, 2, new[] { 0, 1, 2, 3 });
            Image(gif, 10, 0, 1, 0, 1, 2, new[] { 2, 0 });
            gif.Add(0x3B);
            string path = Path.Combine(mRoot, "a.gif");
            File.WriteAllBytes(path, gif.ToArray());

            var go = new GameObject("gif");
            var image = go.AddComponent<Image>();
            var player = go.AddComponent<GSEGifTexture>();
            bool? loaded = null;
            player.SetLoadStateCallbackParam(image, go.transform, (img, t, ok) => loaded = ok);
            player.SetPlayOnce(true);
            player.LoadGifByLocalPath(path);
            Assert.True(loaded);

            Sprite first = image.sprite;
            Texture2D tex = first.texture;
            // Texture rows run bottom-up: the GIF's top row is y = 1.
            Assert.Equal((Color)new Color32(255, 0, 0, 255), tex.GetPixel(0, 1));
            Assert.Equal((Color)new Color32(0, 255, 0, 255), tex.GetPixel(1, 1));
            Assert.Equal((Color)new Color32(255, 255, 255, 255), tex.GetPixel(1, 0));

            HeadlessPlayer.Run(0.15f, 0.05f);
            Sprite second = image.sprite;
            Assert.NotSame(first, second);
            // The second image covers the right column; its transparent pixel keeps white below.
            Assert.Equal((Color)new Color32(0, 0, 255, 255), second.texture.GetPixel(1, 1));
            Assert.Equal((Color)new Color32(255, 255, 255, 255), second.texture.GetPixel(1, 0));
            Assert.Equal((Color)new Color32(255, 0, 0, 255), second.texture.GetPixel(0, 1));

            HeadlessPlayer.Run(0.5f, 0.05f);
            Assert.Same(second, image.sprite);
        }
    }
}
