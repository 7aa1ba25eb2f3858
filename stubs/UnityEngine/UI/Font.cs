// Part of the headless stand-in for the Unity engine: Font, CharacterInfo, FontStyle and the text anchors.
// No glyphs are rasterised: a font answers with fixed metrics (a CJK character is one em wide, others half an em,
// a space a quarter), each character at its own cell of a 16x16 atlas, which is enough for layout and mesh code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A dynamic font records each (character, size, style) key that is requested. GetCharacterInfo
    /// always fills in the fixed metrics, but it returns true only for a requested key, and size is
    /// compared as passed, so 0 and the font's own size count as different keys. A font that is not
    /// dynamic reports every character as present, unlike Unity. textureRebuilt is never raised.
    /// For example, at size 14 a letter advances 7, a space advances 4, and a glyph is 10 high.
    /// </summary>
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
    public enum TextAlignment { Left = 0, Center = 1, Right = 2 }

    public struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;
        public int advance;
        public int glyphWidth;
        public int glyphHeight;
        public int minX;
        public int maxX;
        public int minY;
        public int maxY;
        public Vector2 uvBottomLeft;
        public Vector2 uvBottomRight;
        public Vector2 uvTopRight;
        public Vector2 uvTopLeft;
    }

    public sealed class Font : Object
    {
        public static event Action<Font> textureRebuilt;
        readonly HashSet<(char, int, FontStyle)> m_InTexture = new HashSet<(char, int, FontStyle)>();

        public Font() { }
        public Font(string name) { this.name = name; }

        public Material material { get; set; }
        public string[] fontNames { get; set; }
        public bool dynamic { get; private set; }
        public int fontSize { get; private set; } = 16;

        public static Font CreateDynamicFontFromOSFont(string fontname, int size) { return CreateDynamicFontFromOSFont(new[] { fontname }, size); }
        public static Font CreateDynamicFontFromOSFont(string[] fontnames, int size)
        {
            return new Font(fontnames != null && fontnames.Length > 0 ? fontnames[0] : "") { fontNames = fontnames, dynamic = true, fontSize = size };
        }

        public void RequestCharactersInTexture(string characters) { RequestCharactersInTexture(characters, 0, FontStyle.Normal); }
        public void RequestCharactersInTexture(string characters, int size) { RequestCharactersInTexture(characters, size, FontStyle.Normal); }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style)
        {
            if (characters == null) return;
            foreach (var c in characters) m_InTexture.Add((c, size, style));
        }
        public bool GetCharacterInfo(char ch, out CharacterInfo info) { return GetCharacterInfo(ch, out info, 0, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) { return GetCharacterInfo(ch, out info, size, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            info = Metrics(ch, size > 0 ? size : fontSize, style);
            return !dynamic || m_InTexture.Contains((ch, size, style));
        }

        internal static CharacterInfo Metrics(char ch, int size, FontStyle style)
        {
            int adv = ch >= 0x2E80 ? size : ch == ' ' ? Mathf.CeilToInt(size * 0.25f) : Mathf.CeilToInt(size * 0.5f);
            int cell = ch & 0xFF;
            float u = (cell % 16) / 16f, v = (cell / 16) / 16f, d = 1f / 16f;
            return new CharacterInfo
            {
                index = ch, size = size, style = style, advance = adv, glyphWidth = adv, glyphHeight = (int)Math.Round(size * 0.7f),
                minX = 0, maxX = adv, minY = 0, maxY = (int)Math.Round(size * 0.7f),
                uvBottomLeft = new Vector2(u, v), uvBottomRight = new Vector2(u + d, v), uvTopRight = new Vector2(u + d, v + d), uvTopLeft = new Vector2(u, v + d),
            };
        }
    }

    /// <summary>3D text: keeps what it is given.</summary>
    public sealed class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public float offsetZ { get; set; }
        public TextAlignment alignment { get; set; }
        public TextAnchor anchor { get; set; }
        public float characterSize { get; set; } = 1f;
        public float lineSpacing { get; set; } = 1f;
        public float tabSize { get; set; } = 4f;
        public bool richText { get; set; } = true;
        public Color color { get; set; } = Color.white;
    }
}
