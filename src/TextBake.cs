/*
 * Draws a string as a mesh of quads built from a dynamic OS font's glyph atlas, and hides it when
 * it leaves the rect of its parent RectMask2D. PreBakeText caches a scaled quad, UVs and an
 * advance for every character of bakeStr. RebuildMesh lays out text from that cache and, when
 * shadow is on, adds an offset copy in shadowColor. Setters raise isBakeDirty or isDirty, and
 * Update then bakes and rebuilds. For clipping, the mask passes its rect through Cull, and
 * RebuldCull, registered with WillRenderCanvasMgr, compares this object's canvas rect against it
 * before canvases render.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(RectTransform))]
[ExecuteInEditMode]
public class TextBake : MonoBehaviour,IClippable
{
	/// <summary>
	/// One baked glyph: four corners already multiplied by the size scale, the matching atlas UVs,
	/// and the pen advance.
	/// </summary>
	private class ChInfoCache
	{
		public Vector3[] vertices;
		public Vector2[] uv;
		public float advance;
	}
	//缓存字符的数据
	public bool drawable = true;
	/// <summary>
	/// Filled only by PreBakeText, so a character absent from bakeStr has no entry.
	/// </summary>
	private Dictionary<char, ChInfoCache> chInfos = new Dictionary<char,ChInfoCache>();
	private Vector3[] vertices = new Vector3[0];
	private int[] triangles = new int[0];
	private Vector2[] uv = new Vector2[0];
	private Color[] colors = new Color[0];
	public string _text = "000";
	public string text
	{
		get{ return _text;}
		set{ _text = value; isDirty = true;}
	}
	public Color color = Color.white;
	public string _bakeStr = "0123456789.";
	public string bakeStr
	{
		get{ return _bakeStr; }
		set{ _bakeStr = value; isBakeDirty = true;}
	}
	public string sysFont = "Arial";
	public int _size = 16;
	public int size
	{ 
		get
		{ 
			return _size;
		} 
		set
		{
			_size = value;
			// Glyphs are always requested at TextBakeMgr.defaultSize and scaled by this ratio; a
			// ratio of 2 doubles every vertex and advance.
			_sizeScale = _size*1.0f/TextBakeMgr.defaultSize;
			isBakeDirty = true;
		}
	}
	public float _sizeScale = 1.0f;
	public bool isDirty = false;
	public bool isBakeDirty = false;
	public bool _shadow = false;
	[Toggle("_shadow",true)]
	public Vector2 shadowOffset = new Vector2(1,-1);
	[Toggle("_shadow",true)]
	public Color shadowColor = Color.black;
	public bool shadow
	{
		get{ return _shadow;}
		set{ _shadow = value; isDirty = true;}
	}
	/// <summary>
	/// Holds the shadow state of the last rebuild, so RebuildMesh can tell when shadow was just
	/// turned off.
	/// </summary>
	public bool _lastShadow = false;
	public bool cacheCharacter = true;
	public FontStyle _fontStyle = FontStyle.Normal;
	public FontStyle fontStyle
	{
		get
		{ 
			return _fontStyle;
		}
		set
		{
			_fontStyle = value;
			isBakeDirty = true;
		}
	}
	private Font font;
	private Mesh mesh;
	private MeshRenderer meshRender;
	private MeshFilter meshFilter;
	public string sortingLayerName = "Default";

	private void OnFontTextureRebuilt(Font changedFont)
	{
		if (changedFont != font)
		{
			return;
		}
		// Adding characters rebuilds the font atlas and can move glyph UVs, so both flags force a
		// re-bake and rebuild on the next Update.
		isBakeDirty = true;
		isDirty = true;
	}


	private void OnEnable()
	{
		drawable = true;
		UpdateClipParent();
	}
	
	private void OnDisable()
	{
		drawable = false;
		if (m_ParentMask != null)
		{
			m_ParentMask.RemoveClippable(this);
			m_ParentMask = null;
		}
	}

	int index = 0;
	int offset=0;
	private void RebuildMesh()
	{
		if (_shadow)
		{
			// With shadow, each character needs two quads: 8 vertices and 12 triangle indices.
			// Arrays only grow here, and the unused tail is zeroed further down.
			if(vertices.Length < _text.Length * 4 * 2)
			{
				vertices = new Vector3[_text.Length * 4 *2];
			}
			if(triangles.Length < _text.Length * 6  * 2)
			{
				triangles = new int[_text.Length * 6 *2 ];
			}
			if(uv.Length < _text.Length * 4  * 2)
			{
				uv = new Vector2[_text.Length * 4 *2];
			}
			if(colors.Length < _text.Length * 4  * 2)
			{
				colors = new Color[_text.Length * 4 *2];
			}
		} 
		else 
		{
			if(vertices.Length < _text.Length * 4) 
			{
				vertices = new Vector3[_text.Length * 4];
			}
			if(triangles.Length < _text.Length * 6) 
			{
				triangles = new int[_text.Length * 6];
			}
			if(uv.Length < _text.Length * 4) 
			{
				uv = new Vector2[_text.Length * 4];
			}
			if(colors.Length < _text.Length * 4) 
			{
				colors = new Color[_text.Length * 4];
			}
			// When shadow has just been turned off, the doubled arrays are replaced with ones
			// sized for one quad per character, dropping the shadow quads.
			if(_lastShadow != _shadow)
			{
				vertices = new Vector3[_text.Length * 4];
				uv = new Vector2[_text.Length * 4];
				colors = new Color[_text.Length * 4];
				triangles = new int[_text.Length * 6];
			}
		}
		_lastShadow = _shadow;

		if (_shadow)
		{
			// With shadow on, text quads fill the second half and shadow quads the first. Example:
			// for text "12", offset is 2, so '1' uses vertices 8..11 and indices 12..17, and its
			// shadow uses vertices 0..3.
			offset = _text.Length;
		} 
		else 
		{
			offset = 0;
		}

        Vector3 cur = Vector3.zero;
        maxVert = 0;
		maxTri = 0;
        for (int i = 0; i < _text.Length; i++)
        {
            ChInfoCache info =  null;

			if(chInfos.ContainsKey(_text[i]))
			{
				info = chInfos[_text[i]];
			} 
			else 
			{
                // An unknown character is appended to bakeStr, raising isBakeDirty, so the next
                // Update bakes it and rebuilds. Until then its quad is zeroed and the pen does not
                // advance.
                GSELog.LogWarn("TextBake have one uncached character:" + _text[i] + "【" + _text + "】");
                bakeStr+=_text[i];
                isBakeDirty = true;
                Array.Clear(vertices, 4 * (i + offset), 4);
                Array.Clear(uv, 4 * (i + offset), 4);
                continue;
			}
			
			index = i + offset;
			vertices[4 * index] = cur + info.vertices[0];
			vertices[4 * index + 1] = cur + info.vertices[1];
			vertices[4 * index + 2] = cur + info.vertices[2];
			vertices[4 * index + 3] = cur + info.vertices[3];
			// maxVert and maxTri record the highest slots written, so everything after them can be
			// cleared.
			if(maxVert < 4 * index + 3)
			{
				maxVert = 4*index+ 3;
			}
			
			colors[4 * index] = color;
			colors[4 * index + 1] = color;
			colors[4 * index + 2] = color;
			colors[4 * index + 3] = color;
			
			uv[4 * index] = info.uv[0];
			uv[4 * index + 1] = info.uv[1];
			uv[4 * index + 2] = info.uv[2];
			uv[4 * index + 3] = info.uv[3];
			
			// Two triangles per quad, (0,1,2) and (0,2,3), using the top-left, top-right,
			// bottom-right, bottom-left corner order from PreBakeText.
			triangles[6 * index] = 4 * index;
			triangles[6 * index + 1] = 4 * index + 1;
			triangles[6 * index + 2] = 4 * index + 2;
			triangles[6 * index + 3] = 4 * index;
			triangles[6 * index + 4] = 4 * index + 2;
			triangles[6 * index + 5] = 4 * index + 3;
			
			if(maxTri < 6 * index + 5)
			{
				maxTri = 6 * index + 5;
			}
			
			cur += new Vector3(info.advance, 0.0f, 0.0f);
			
		}

		if (_shadow)
		{
            for (int i = 0; i < _text.Length; i++)
            {
                index = i + offset;
                // Each shadow quad is the text quad shifted by shadowOffset, reusing its UVs to
                // show the same glyph in shadowColor.
                vertices[4 * i] = vertices[4*index] + new Vector3(shadowOffset.x, shadowOffset.y, 0);
                vertices[4 * i + 1] = vertices[4 * index + 1] + new Vector3(shadowOffset.x, shadowOffset.y, 0);
                vertices[4 * i + 2] = vertices[4 * index + 2] + new Vector3(shadowOffset.x, shadowOffset.y, 0);
                vertices[4 * i + 3] = vertices[4 * index + 3] + new Vector3(shadowOffset.x, shadowOffset.y, 0);


                colors[4 * i] = shadowColor;
                colors[4 * i + 1] = shadowColor;
                colors[4 * i + 2] = shadowColor;
                colors[4 * i + 3] = shadowColor;

                uv[4 * i] = uv[4 * index];
                uv[4 * i + 1] = uv[4 * index + 1];
                uv[4 * i + 2] = uv[4 * index + 2];
                uv[4 * i + 3] = uv[4 * index + 3];


                triangles[6 * i] = 4 * i;
                triangles[6 * i + 1] = 4 * i + 1;
                triangles[6 * i + 2] = 4 * i + 2;
                triangles[6 * i + 3] = 4 * i;
                triangles[6 * i + 4] = 4 * i + 2;
                triangles[6 * i + 5] = 4 * i + 3;
            }
		}
		
		// Clears leftovers from a longer earlier text: trailing vertices collapse to the origin
		// and trailing indices become 0, forming degenerate triangles.
		for (int i = maxVert + 1; i < vertices.Length; i++)
		{
			vertices[i] = Vector3.zero;
			uv[i] = Vector2.zero;
		}
		for (int i = maxTri + 1; i < triangles.Length; i++) {
			triangles[i] = 0;
		}


		// Vertices are assigned before triangles because the mesh rejects indices beyond its
		// current vertex count.
		mesh.vertices = vertices;
		mesh.uv = uv;
		mesh.triangles = triangles;
		mesh.colors = colors;
	}

	[ExecuteInEditMode]
	private void Start()
	{
		_lastShadow = _shadow;
		// Order matters: baking needs the font, RebuildMesh needs the cache, and the mesh must
		// exist before RebuildMesh writes to it.
		font = TextBakeMgr.GetFontFromOS(sysFont);
		_sizeScale = _size*1.0f/TextBakeMgr.defaultSize;

        Font.textureRebuilt += OnFontTextureRebuilt;

		PreBakeText ();

		mesh = new Mesh ();
		meshFilter = GetComponent<MeshFilter> ();
		meshFilter.mesh = mesh;
		meshRender = GetComponent<MeshRenderer> ();
		// The font's own material carries the atlas that the cached UVs point into.
		meshRender.sharedMaterial = font.material;
		meshRender.sortingLayerName = sortingLayerName;
		meshRender.receiveShadows = false;
		meshRender.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;

		RebuildMesh ();

        U1MonoSingleton<WillRenderCanvasMgr>.Instance.Regist(RebuldCull, 51);
    }

	//缓存数据
	private void PreBakeText()
	{
		// Characters are added to the atlas first so GetCharacterInfo finds them at defaultSize
		// and this style.
		font.RequestCharactersInTexture (_bakeStr, TextBakeMgr.defaultSize, _fontStyle);
		chInfos.Clear ();
		for (int i = 0; i < _bakeStr.Length; i++)
		{
			CharacterInfo info;
			font.GetCharacterInfo (_bakeStr [i], out info, TextBakeMgr.defaultSize, _fontStyle);
			ChInfoCache cache = new ChInfoCache ();
			cache.vertices = new Vector3[]{ 
				new Vector3 (info.minX * _sizeScale, info.maxY * _sizeScale, 0), 
				new Vector3 (info.maxX * _sizeScale, info.maxY * _sizeScale, 0), 
				new Vector3 (info.maxX * _sizeScale, info.minY * _sizeScale, 0), 
				new Vector3 (info.minX * _sizeScale, info.minY * _sizeScale, 0) 
			};
			cache.uv = new Vector2[]{ 
				info.uvTopLeft, 
				info.uvTopRight, 
				info.uvBottomRight, 
				info.uvBottomLeft 
			}; 
			cache.advance = info.advance * _sizeScale;
			chInfos[_bakeStr [i]] = cache;
		}
	}

	private void Update()
	{
		if(!drawable)
		{
			return;
		}

		// A re-bake always forces a rebuild, since cached positions and UVs may have changed.
		if (isBakeDirty) {
			PreBakeText ();
			this.isBakeDirty = false;
			this.isDirty = true;
		}

		if (isDirty) 
		{
			RebuildMesh ();
			this.isDirty = false;
		}
	}
	private void OnDestroy()
	{
		Font.textureRebuilt -= OnFontTextureRebuilt;
		if (mesh != null)
		{
			// Destroy is not allowed in edit mode, so DestroyImmediate is used there.
			if (Application.isPlaying)
			{
				Destroy(mesh);
			}
			else
			{
				DestroyImmediate(mesh);
			}
		}

        U1MonoSingleton<WillRenderCanvasMgr>.Instance.UnRegist(RebuldCull, 51);
    }

    private int maxVert = 0;
	private int maxTri = 0;

	#region col
    /// <summary>
    /// Rect transform of this object.
    /// </summary>

    public  RectTransform rectTransform
    {
        get
        {
            return transform as RectTransform;
        }
    }

    public void RecalculateClipping()
    {
        UpdateClipParent();
    }

    public void Cull(Rect clipRect, bool validRect)
    {
        // Only stores the mask's rect; CullAfter makes the decision later.
        this.clipRect = clipRect;
        this.validRect = validRect;
    }

    void CullAfter()
    {
        var rect = GetCanvasRect(this.rectTransform);
        // When culled, the mesh is emptied once and Update stops. When the text becomes visible
        // again, both dirty flags rebuild the emptied mesh.
        bool cull = !validRect || !RectContain(clipRect, rect);
        if (cull)
        {
            if (drawable)
            {
                mesh.Clear();
            }
            drawable = false;
        }
        else
        {
            if (!drawable)
            {
                isBakeDirty = true;
                isDirty = true;
            }
            drawable = true;
        }
    }

    public bool RectContain(Rect parent, Rect child)
    {
        bool bX = false;
        // X passes if either horizontal edge of child lies strictly inside parent; Y needs both
        // vertical edges strictly inside. Example: with parent 0..100 on both axes, child x
        // -10..10, y 10..20 gives true, but y -5..20 gives false.
        if ((child.xMin > parent.xMin && child.xMin < parent.xMax) || 
            (child.xMax > parent.xMin && child.xMax < parent.xMax))
        {
            bX = true;
        }
        else
        {
            bX = false;
        }
        if (bX)
        {
            if (child.yMin > parent.yMin && child.yMin < parent.yMax && 
                child.yMax > parent.yMin && child.yMax < parent.yMax)
            {
                bX = true;
            }
            else
            {
                bX = false;
            }
        }
        return bX;
    }

    public void SetClipRect(Rect value, bool validRect)
    {
        var canvases = gameObject.GetComponentsInParent<Canvas>(false);
        if (canvases != null && canvases.Length > 0)
        {
            canvas = canvases[0];
            canvasTran = canvas.rootCanvas.transform;
        }
    }

    public Rect GetCanvasRect(RectTransform rectTransform)
    {
        // canvas is set only by SetClipRect; until then the local rect is returned.
        if (canvas == null)
        {
            return rectTransform.rect;
        }
        if (canvasTran == null)
        {
            canvasTran = canvas.rootCanvas.transform;
        }
        return GetRootRect(rectTransform, canvasTran); // 像素空间
    }

    public Rect GetRootRect(RectTransform t, Transform ct)
    {
        // GetWorldCorners fills bottom-left, top-left, top-right, bottom-right, so corners 0 and 2
        // give min and size in the root canvas's local space. The reused arrays avoid an
        // allocation on each call.
        t.GetWorldCorners(m_WorldCorners);
        for (int i = 0; i < 4; ++i) // 世界空间变UI空间
        {
            m_CanvasCorners[i] = ct.InverseTransformPoint(m_WorldCorners[i]);
        }
        return new Rect(m_CanvasCorners[0].x, m_CanvasCorners[0].y, m_CanvasCorners[2].x - m_CanvasCorners[0].x, m_CanvasCorners[2].y - m_CanvasCorners[0].y);
    }

    Canvas canvas;
    Transform canvasTran; // src space
    Rect clipRect;
    bool validRect = false;
    [NonSerialized]
    RectMask2D m_ParentMask;
    readonly Vector3[] m_WorldCorners = new Vector3[4];
    readonly Vector3[] m_CanvasCorners = new Vector3[4];

    private void UpdateClipParent()
    {
        // Searches this object and then its ancestors, so index 0 is the nearest RectMask2D on an
        // active object.
        var parent = gameObject.GetComponentsInParent<RectMask2D>(false);
        RectMask2D newParent = null;
        if (parent.Length > 0)
        {
            newParent = parent[0];
        }
        if (m_ParentMask != null && 
            newParent != m_ParentMask)
        {
            m_ParentMask.RemoveClippable(this);
        }
        if (newParent != null)
        {
            newParent.AddClippable(this);
        }
        m_ParentMask = newParent;

        // With no enabled mask or no mesh yet, the text is simply shown.
        if (m_ParentMask != null && mesh != null && m_ParentMask.enabled)
        {
            Cull(GetCanvasRect(m_ParentMask.rectTransform), true); // call frm UI
        }
        else
        {
            drawable = true;
        }
    }

    public void RebuldCull()
    {
        // Without an enabled mask, drawable keeps its last value.
        if (m_ParentMask == null || !m_ParentMask.enabled)
        {
            return;
        }
        CullAfter();
    }

    GameObject IClippable.gameObject
    {
        get
        {
            return base.gameObject;
        }
    }
	#endregion
}
