// Stand-in for the SuperTextMesh text plug-in (a paid text-rendering asset), written from its callers in this project
// and its Lua binding: it keeps its text and settings, and reading, undrawing and rebuilding finish at once, raising
// their events; no glyphs are drawn.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[RequireComponent(typeof(MeshRenderer), typeof(MeshFilter))]
public class SuperTextMesh : MonoBehaviour
{
    // The project uses none of their values; they exist for the Lua binding.
    public enum DrawOrder { }
    public enum PitchMode { }
    public enum Alignment { }
    [Serializable] public class CustomEvent : UnityEvent<string> { }
    [Serializable] public class VertexMod : UnityEvent<Vector3[]> { }

    static readonly List<SuperTextMesh> s_All = new List<SuperTextMesh>();

    public bool showAppearanceFoldout, showMaterialFoldout, showPositionFoldout, showTimingFoldout, showFunctionalityFoldout, showAudioFoldout, showEventFoldout;
    public bool uiMode;
    public string _text = "";
    public string drawText = "";
    public string hyphenedText = "";
    public Font font;
    public Color32 color = new Color32(255, 255, 255, 255);
    public bool richText = true;
    public float readDelay;
    public float speedReadScale = 2f;
    public bool ignoreTimeScale = true;
    public bool disableAnimatedText;
    public string drawAnimName = "Appear";
    public float unreadDelay = 0.05f;
    public DrawOrder undrawOrder;
    public string undrawAnimName = "Appear";
    public AudioSource audioSource;
    public AudioClip[] audioClips;
    public bool stopPreviousSound = true;
    public PitchMode pitchMode;
    public float overridePitch = 1f, minPitch = 0.9f, maxPitch = 1.1f, speedReadPitch = 2f, perlinPitchMulti = 1f;
    public bool reading, unreading;
    public float size = 1f;
    public int quality = 64;
    public FilterMode filterMode = FilterMode.Bilinear;
    public FontStyle style;
    public Vector3 baseOffset;
    public float lineSpacing = 1f, characterSpacing, tabSize = 4f, autoWrap;
    public bool wrapText = true, breakText, insertHyphens;
    public TextAnchor anchor;
    public Alignment alignment;
    public int lineCountLimit = -1;
    public Material textMat;
    public Mesh textMesh;
    public Vector3 rawTopLeftBounds, rawBottomRightBounds, topLeftBounds, topRightBounds, bottomLeftBounds, bottomRightBounds, centerBounds;
    public UnityEvent onCompleteEvent = new UnityEvent();
    public UnityEvent onUndrawnEvent = new UnityEvent();
    public UnityEvent onRebuildEvent = new UnityEvent();
    public CustomEvent customEvent = new CustomEvent();
    public bool modifyVertices;
    public VertexMod vertexMod = new VertexMod();
    public bool debugMode;
    public float totalReadTime, totalUnreadTime, currentReadTime;
    public bool autoRead = true;
    public bool rememberReadPosition;
    public DrawOrder drawOrder;
    public int latestNumber = -1;
    public int lowestLine;
    public SuperTextMeshData data;

    public Transform t { get { return transform; } }
    public MeshFilter f { get { return GetComponent<MeshFilter>(); } }
    public MeshRenderer r { get { return GetComponent<MeshRenderer>(); } }
    public CanvasRenderer c { get { return GetComponent<CanvasRenderer>(); } }
    public float GetDeltaTime { get { return ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime; } }
    public float GetTime { get { return ignoreTimeScale ? Time.unscaledTime : Time.time; } }
    public float GetDeltaTime2 { get { return GetDeltaTime; } }

    public string text { get { return _text; } set { _text = value ?? ""; Rebuild(); } }
    public string Text { get { return text; } set { text = value; } }

    void OnEnable() { s_All.Add(this); }
    void OnDisable() { s_All.Remove(this); }

    public static void RebuildAll() { foreach (var stm in s_All.ToArray()) stm.Rebuild(); }
    public void Rebuild() { Rebuild(0f, autoRead); }
    public void Rebuild(float startTime) { Rebuild(startTime, autoRead); }
    public void Rebuild(float startTime, bool readAutomatically)
    {
        // Unlike the real component, which lays the text out into its mesh on rebuild, this stub
        // only copies the text: no wrapping, hyphens or mesh.
        drawText = hyphenedText = _text;
        onRebuildEvent.Invoke();
        if (readAutomatically) Read(startTime);
    }
    public void Read() { Read(0f); }
    /// <summary>
    /// readDelay is ignored and totalReadTime is never worked out, so a read ends at once; the real
    /// component reveals the text over time.
    /// </summary>
    public void Read(float startTime) { unreading = false; reading = true; currentReadTime = startTime; ShowAllText(); }
    public void SpeedRead() { ShowAllText(); }
    public void RegularRead() { }
    public void SkipToEnd() { ShowAllText(); }
    public void ShowAllText()
    {
        if (!reading) return;
        reading = false;
        currentReadTime = totalReadTime;
        onCompleteEvent.Invoke();
    }
    /// <summary>
    /// unreadDelay is ignored and drawText clears at once, where the real component undraws over
    /// time.
    /// </summary>
    public void Unread() { reading = false; unreading = false; drawText = ""; onUndrawnEvent.Invoke(); }
    public void UnRead() { Unread(); }
    public void Undraw() { Unread(); }
    public void UnDraw() { Unread(); }
    public void Append(string s) { text = _text + s; }
    public bool Continue() { return false; }
}
