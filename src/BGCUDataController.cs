/*
 * Holds the render-side state of one battle unit: movement parameters, targeting values used to
 * steer aim and turning, and layered overrides of its material, textures, colors and shader
 * keywords. Each kind of override is kept as a list used like a stack. Init records the renderer's
 * starting material and values as kept bottom entries. The ChangeX methods push an entry and apply
 * the newest one, RevertX pops a named entry and reapplies whatever is then on top, and OnDisable
 * strips everything not marked keep. Logic-side callbacks (the OnUnit methods) feed net ID, fly
 * height and target data, and the BU methods read the cached battle unit.
 */
using System;
using System.Collections.Generic;
using WELRODEX;
using WELLANO;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Each accessor reaches the other components through compCache. OnDestroy sets compCache to null,
/// and the methods guarded by a compCache check then do nothing.
/// </summary>
public class BGCUDataController : BGCUCompElement
{
    /// <summary>
    /// Zero vector used as the "no target" sentinel by attackDir, turnAngle and attackDist. A real
    /// target placed exactly at the world origin is therefore treated as no target.
    /// </summary>
    private static Vector3 emptyPos = new Vector3();
    public float skillTurnDuration;
    /// <summary>
    /// Set by the direction and speed setters and by OnEnable whenever a movement value really
    /// changes. Nothing in this class clears it.
    /// </summary>
    public bool moveParamDirty;

    public BGCUDataController(BGCUCompCache compCache) : base(compCache)
    {
        // In AR mode every unit gets one random extra height between 10 and 20, fixed for its
        // lifetime. OnUnitFixedProperty and OnUnitSetFlyHeight add it to fly heights of 1 or more.
        if (LuaARUtil.IsARMode())
            arFlyHeight = (float) U1Helper.ShareRandom.GetDouble(10, 20);
    }

    /// <summary>
    /// Cache of anchor transforms found by name. Only successful lookups are stored, so a missing
    /// name is searched for again on every call.
    /// </summary>
    private Dictionary<string, Transform> anchorPoints = new Dictionary<string, Transform>();
    private List<BodyTextureInfo> bodyTextures = new List<BodyTextureInfo>();
    private List<BodyMaterialInfo> bodyMaterials = new List<BodyMaterialInfo>();
    private List<BodyMaterialKeywordInfo> bodyMaterialKeywords = new List<BodyMaterialKeywordInfo>();
    private List<BodyColorInfo> bodyColors = new List<BodyColorInfo>();
    /// <summary>
    /// A value of -1 means the quality level has not been read yet.
    /// </summary>
    private int globalQualityLevel = -1;

    public int resID = -1;
    public int skinResID = -1;

    public int netID { get; private set; }
    public int skillTargetNetID { get; private set; }

    private float dirValue;
    public float direction 
    { 
        get 
        { 
            return dirValue;
        }
        set
        {
            // Changes of 0.1 or less are ignored, so jitter does not raise moveParamDirty. With
            // dirValue at 1.0, setting 1.05 is dropped and 1.2 is stored. Many small steps in one
            // direction can drift away from the stored value without ever updating it.
            if (Mathf.Abs(value - dirValue) > 0.1f)
            {
                dirValue = value;
                moveParamDirty = true;
            }
        } 
    }

    private float speedValue;
    public float speed
    {
        get
        {
            return speedValue;
        }
        set
        {
            // Same filter as direction, with a 0.05 threshold.
            if (Mathf.Abs(value - speedValue) > 0.05f)
            {
                speedValue = value;
                moveParamDirty = true;
            }
        }
    }

    
    public float radius { get; set; }
    public float blockRadius { get; set; }
    public float visualRadius { get; set; }
    public float flyHeight { get; protected set; }
    public float maxMoveTurnSpeed { get; protected set; }
    public int rotateType { get; protected set; }
    public float shootPointHeight { get; set; }
    public float visualHeight { get; set; }
    public bool isInCamera { get; set; }
    private float arFlyHeight = 0;
    public float maxSightAngle = 0;
    public float maxAttackDist = 0;
    public int displayPriority = 0;
    public CSCUnitCDesc unitCDesc = null;
    private Vector3 targetPos;
    public Vector3 TargetPos
    {
        get { return targetPos; }
        set { targetPos = value; }
    }
    /// <summary>
    /// Maps the signed yaw from the unit's facing to the target onto the range -1..1, scaled by
    /// maxSightAngle. It returns 0 when there is no target or no sight angle.
    /// </summary>
    public float attackDir
    {
        get
        {
            Vector3 pos = targetPos;
            if (pos == emptyPos) return 0;

            if (maxSightAngle < 1e-5) return 0;

            float dir = 0;

            Quaternion wantRot = Quaternion.LookRotation((targetPos - this.gameObject.transform.position).normalized);
            Vector3 wantEuler = wantRot.eulerAngles;

            float angle = wantEuler.y - this.gameObject.transform.rotation.eulerAngles.y;
            // The difference of two euler y values lies in -360..360. One wrap brings it into
            // -180..180, so the sign shows on which side the target lies.
            if (angle < -180) angle += 360;
            if (angle > 180) angle -= 360;
            // Mathf.Lerp clamps its factor to 0..1. With maxSightAngle 60: an angle of 30 gives
            // factor 0.75 and a result of 0.5, an angle of 60 or more gives 1, and an angle of -90
            // gives factor -0.25, which clamps to -1.
            dir = Mathf.Lerp(-1, 1, angle / (2 * maxSightAngle) + 0.5f);

            return dir;
        }
    }

    /// <summary>
    /// Signed yaw in degrees, within -180..180, that the unit must turn to face targetPos. It is 0
    /// when there is no target.
    /// </summary>
    public float turnAngle
    {
        get
        {
            if (targetPos == emptyPos) return 0;

            Vector3 direction = (targetPos - this.gameObject.transform.position);
            Quaternion wantRot = Quaternion.LookRotation(direction.normalized);
            float angle = wantRot.eulerAngles.y - this.gameObject.transform.rotation.eulerAngles.y;
            if (angle < -180) angle += 360;
            if (angle > 180) angle -= 360;

            return angle;
        }
    }

    /// <summary>
    /// Distance to the target as a fraction of maxAttackDist, clamped to 0..1 by Lerp. For example,
    /// 5 units with maxAttackDist 10 gives 0.5, and 15 units gives 1.
    /// </summary>
    public float attackDist
    {
        get
        {
            Vector3 pos = targetPos;
            if (pos == emptyPos) return 0;

            if (maxAttackDist < 1e-5) return 0;

            Vector3 dir = (targetPos - this.gameObject.transform.position);
            float m = dir.magnitude;
            m = Mathf.Lerp(0, 1, m / maxAttackDist);

            return m;
        }
    }

    private float unitMaxSpeed = 1.0f;
    public float UnitMaxSpeed
    {
        get { return unitMaxSpeed; }
        set { unitMaxSpeed = value; }
    }
        
    public float fadeoutDurtion = 1;
    public float FadeoutDuration
    {
        get { return fadeoutDurtion; }
    }

    /// <summary>
    /// Returns the position OnLateUpdate stored in the previous late update. It stays zero until
    /// the first late update with a transform.
    /// </summary>
    public Vector3 GetLastFramePosition()
    {
        return lastFramePosition;
    }

    /// <summary>
    /// One texture override. The property is a shader property ID, and a non-empty path means the
    /// texture was loaded through the pool and must be unloaded when the entry goes away. Entries
    /// with keep survive OnDisable.
    /// </summary>
    public class BodyTextureInfo
    {
        public bool keep;
        public string name;
        public string path;
        public Texture tex;
        public int property;

        public BodyTextureInfo(string _name, string _path, Texture _tex, int _property, bool _keep)
        {
            name = _name;
            path = _path;
            tex = _tex;
            property = _property;
            keep = _keep;
        }
    }

    /// <summary>
    /// One material layer. The textureMask bits are read by ApplyMaterial, and entries marked top
    /// stay above entries that are not.
    /// </summary>
    public class BodyMaterialInfo
    {
        public bool keep;
        public bool top;
        public string name;
        public string path;
        public int textureMask;
        public Material mat;

        public BodyMaterialInfo(string _name, string _path, Material _mat, int _textureMask, bool _keep, bool _top)
        {
            name = _name;
            path = _path;
            mat = _mat;
            textureMask = _textureMask;
            keep = _keep;
            top = _top;
        }
    }

    /// <summary>
    /// A keyword turned on through EnableMaterialKeyword. The mat field is left null by that
    /// method.
    /// </summary>
    public class BodyMaterialKeywordInfo
    {
        public string keyword;
        public Material mat;

        public BodyMaterialKeywordInfo(string _keyword, Material _mat)
        {
            keyword = _keyword;
            mat = _mat;
        }
    }

    /// <summary>
    /// One color override per name and property. Entries with keep survive OnDisable.
    /// </summary>
    public class BodyColorInfo
    {
        public bool keep;
        public string name;
        public int property;
        public Color color;

        public BodyColorInfo(string _name, int _property, Color _color, bool _keep)
        {
            name = _name;
            property = _property;
            color = _color;
            keep = _keep;
        }
    }

    #region TempData

    /// <summary>
    /// Read once from QualitySettings on first access and cached. Later quality changes are not
    /// seen here.
    /// </summary>
    public int GlobalQualityLevel 
    {
        get
        {
            if(globalQualityLevel == -1)
                globalQualityLevel = QualitySettings.GetQualityLevel();
            return globalQualityLevel; 
        }
    }

    public int attackEffectLevel { get; private set; }

    public int hitEffectLevel { get; private set; }

    public int buffEffectLevel { get; private set; }

    public int unitEffectLevel { get; private set; }

    public int bulletEffectLevel { get; private set; }

    public int meshLevel { get; private set; }

    public int fakeShadowLevel { get; private set; }

    private Vector3 lastFramePosition = Vector3.zero;
    /// <summary>
    /// Plane vector written to the planar shadow material. OnLateUpdate changes only w, to follow
    /// the unit's height.
    /// </summary>
    private Vector4 lastFrameShadowPosition = new Vector4(0, 1, 0, 54);

    /// <summary>
    /// Searches, in order, for a SkinnedMeshRenderer on the object, then on its children, then for
    /// a MeshRenderer on the object and then on its children. A result is cached once found, and
    /// the search repeats on every access while nothing is found.
    /// </summary>
    public Renderer MeshRenderer
    {
        get
        {
            if (meshRenderer == null && gameObject != null)
            {
                meshRenderer = gameObject.GetComponent<SkinnedMeshRenderer>();
                if (meshRenderer == null) meshRenderer = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
            }

            if(meshRenderer == null && gameObject != null)
            {
                meshRenderer = gameObject.GetComponent<MeshRenderer>();
                if (meshRenderer == null)
                    meshRenderer = gameObject.GetComponentInChildren<MeshRenderer>();
            }

            return meshRenderer;
        }
    }

    private MaterialPropertyBlock propertyBlock = new MaterialPropertyBlock();
    /// <summary>
    /// propertyBlockDirty means the block holds edits not yet written back. While it is set, the
    /// block is returned as is, so pending edits are not overwritten by reading the renderer's
    /// block again. Otherwise the renderer's current block is read in first. Edits made through
    /// this property only reach the renderer when ApplyPropery runs, and that call clears the flag.
    /// </summary>
    public MaterialPropertyBlock PropertyBlock
    {
        get {
            if (propertyBlockDirty)
                return propertyBlock;
            if(MeshRenderer != null)
                this.MeshRenderer.GetPropertyBlock(propertyBlock);
            propertyBlockDirty = true;
            return propertyBlock;
        }
    }

    private bool propertyBlockDirty = false;

    private Renderer meshRenderer;
    private Material mat;
    public Material Mat
    {
        get
        {
            // Reading Renderer.material gives the renderer its own material instance. The result
            // is cached, so later reads return the same object.
            if (mat == null && MeshRenderer != null)
                mat = MeshRenderer.material;
            return mat;
        }
        set
        {
            if (MeshRenderer != null)
            {
                MeshRenderer.material = value;
                // The value is read back from the renderer so that mat holds the renderer's own
                // instance rather than the value passed in.
                this.mat = MeshRenderer.material;
            }
            else this.mat = value;
        }
    }

    /// <summary>
    /// Writes the pending property block to the renderer and ends the pending state, so the next
    /// PropertyBlock access reads the renderer again.
    /// </summary>
    public void ApplyPropery()
    {
        if(MeshRenderer != null)
            this.MeshRenderer.SetPropertyBlock(propertyBlock);

        propertyBlockDirty = false;
    }


    private bool isGPUSkinning = false;
    private Material planarShadowMaterial;
    /// <summary>
    /// Pool path of the planar shadow material, instantiated once by EnablePlanarShadow.
    /// </summary>
    private string planarShadowMatPath = "Material/PlanarShadow.mat";

    /// <summary>
    /// Records a texture the material already has as a kept entry with no path. Because it is added
    /// before any change, it becomes the entry GetOriginTextureWithProperty returns for that
    /// property.
    /// </summary>
    private void CacheMaterialTexture(string name, Material material, int property)
    {
        if (material == null) return;
        if (!material.HasProperty(property)) return;
        Texture tex = material.GetTexture(property);
        if(tex == null) return;
        AddTexture(name, null, property, tex, true);
    }

    /// <summary>
    /// Color counterpart of CacheMaterialTexture. It has no null check on the value, since colors
    /// are structs.
    /// </summary>
    private void CacheMaterialColor(string name, Material material, int property)
    {
        if (material == null) return;
        if (!material.HasProperty(property)) return;
        Color color = material.GetColor(property);
        AddColor(name, property, color, true);
    }

    private CSBattleUnit mBattleUnit;
    /// <summary>
    /// Must run before any Change call so the renderer's starting material sits at index 0 of
    /// bodyMaterials, where OnDisable and GetOriginalMaterial look for it. It also clears the
    /// battle unit cache until OnUnitFixedProperty sets it.
    /// </summary>
    public void Init()
    {
        if (Mat != null)
        {
            // Mask 31 sets bits 0 to 4. When this layer is reapplied, ApplyMaterial restores the
            // top main, bump and emission textures and copies the material's colors. Bit 5 is not
            // set.
            AddMaterial("_originMat", null, Mat, 1 + 2 + 4 + 8 + 16, true, false);
            CacheMaterialTexture("_MainTex", Mat, ShaderConst._MainTex);
            CacheMaterialTexture("_BumpMap", Mat, ShaderConst._BumpMap);
            CacheMaterialTexture("_EmissionMap", Mat, ShaderConst._EmissionMap);
            CacheMaterialTexture("_MatricesTex", Mat, GSShaderConst.shaderPropID_MatricesTex);
            CacheMaterialColor("_Color", Mat, ShaderConst._Color);
            CacheMaterialColor("_SpecColor", Mat, ShaderConst._SpecColor);
            CacheMaterialColor("_FlickerColor", Mat, ShaderConst._FlickerColor);
        }
        mBattleUnit = null;
    }

    /// <summary>
    /// Acts only after InitGPUSkinning has found GPU skinning. It puts the switch value and the
    /// newest matrices texture into the property block, but leaves them pending until ApplyPropery.
    /// </summary>
    public void EnableGPUSkinning()
    {
        if (isGPUSkinning)
        {
            PropertyBlock.SetFloat(GSShaderConst.shaderPropID_GPUSkin_Tigger, 1.0f);
            Texture t = GetTopTextureWithProperty(GSShaderConst.shaderPropID_MatricesTex);
            if (t != null)
                PropertyBlock.SetTexture(GSShaderConst.shaderPropID_MatricesTex, t);
        }
    }

    /// <summary>
    /// GPU skinning counts as on only when a GScomponent exists and the renderer's material has a
    /// matrices texture. The keyword is then set on every stacked material to match.
    /// </summary>
    public void InitGPUSkinning()
    {
        //check GSComponent
        Texture t = this.MeshRenderer.material.GetTexture(GSShaderConst.shaderPropID_MatricesTex);
        if (compCache.GScomponent != null && t != null)
        {
            EnableMaterialKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");
            isGPUSkinning = true;
        }
        else
        {
            DisableMaterialKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");
            isGPUSkinning = false;
        }
    }

    public void OnStart()
    {
        isInCamera = true;
    }

    /// <summary>
    /// Puts the renderer's object on the unit's layer and applies the scene's baked ambient color.
    /// It resets direction and speed directly, bypassing the setters' thresholds, and marks the
    /// movement parameters for resending.
    /// </summary>
    public override void OnEnable()
    {
        if (this.MeshRenderer != null)
        {
            this.MeshRenderer.gameObject.layer = this.gameObject.layer;
        }

        Color ambient = SceneInfoLoader.GetBakedUnitAmbient();
        compCache.CMaterialCtrl.SetColor(ShaderConst._AmbientColor, ambient);
        moveParamDirty = true;
        speedValue = 0;
        dirValue = 0;
        EnableGPUSkinning();
    }

    [NoToLuaAttribute]
    public void OnLateUpdate()
    {
        if(transform != null) this.lastFramePosition = transform.position;

        // The shadow plane follows the unit's height only when the stored plane height is more
        // than 0.2 away from it, so small height changes cause no material writes. For example, at
        // y 3.0 with w 54, w becomes 3.1 and the material is pushed back onto the renderer.
        if (this.planarShadowMaterial != null
            && Mathf.Abs(this.lastFrameShadowPosition.w - this.lastFramePosition.y) > 0.2)
        {
            this.lastFrameShadowPosition.w = this.lastFramePosition.y + 0.1f;
            this.planarShadowMaterial.SetVector("_ShadowPlane", this.lastFrameShadowPosition);
            AddOrGetPlannarMaterial(this.planarShadowMaterial);
        }
    
    }

    [NoToLuaAttribute]
    public void OnUnitProperty(float _maxSightAngle, float _maxAttackDist, Vector3 _targetPos)
    {
        maxSightAngle = _maxSightAngle;
        maxAttackDist = _maxAttackDist;
        targetPos = _targetPos;
    }

    /// <summary>
    /// True when the unit is a hero on the local player's team and its move mode is not NotMove.
    /// All three values are read from the battle logic by netID.
    /// </summary>
    public bool IsHeroContrlByPlayer()
    {
        return BattleLogicUtil.UnitIsHero(netID) && BattleLogicUtil.GetUnitInt(netID, eUnitAttr.TEAMID) == BattleLogicUtil.myTeamIdx && BattleLogicUtil.GetUnitMoveMode(netID) != (int)eMoveMode.NotMove;
    }

    /// <summary>
    /// Sets the identity and fixed movement data coming from the logic side, and caches the battle
    /// unit the BU methods read. rotateType must be assigned before CMovment is told to re-read it.
    /// </summary>
    [NoToLuaAttribute]
    public void OnUnitFixedProperty(int _netID, float _flyHeight, float _blockRadius, float _visualRadius, float _maxMoveTurnSpeed, int _rotateType)
    {
        netID = _netID;
        // Heights below 1 are used as they are, and higher ones get the AR offset. In AR mode with
        // an offset of 12.3, a height of 5 becomes 17.3 and 0.5 stays 0.5.
        if (_flyHeight < 1) flyHeight = _flyHeight;
        else flyHeight = _flyHeight + this.arFlyHeight;
        mBattleUnit = BattleLogicUtil.GetUnit(this.netID);
        blockRadius = _blockRadius;
        rotateType = _rotateType;
        maxMoveTurnSpeed = _maxMoveTurnSpeed;
        if (compCache.CMovment != null)
        {
            compCache.CMovment.OnSetRotateType();
        }
    }

    [NoToLuaAttribute]
    public void OnUnitSetSkillTarget(int _skillTargetNetID)
    {
        skillTargetNetID = _skillTargetNetID;
    }

    [NoToLuaAttribute]
    public void OnUnitSetFlyHeight(float _flyHeight)
    {
        if (_flyHeight < 1) flyHeight = _flyHeight;
        else flyHeight = _flyHeight + this.arFlyHeight;
    }

    /// <summary>
    /// Sets the skill target and turn duration, then aims targetPos at that unit's current logic
    /// position. The 2D point's x and y become world x and z, and the height stays at the unit's
    /// own y.
    /// </summary>
    [NoToLuaAttribute]
    public void OnUnitSetSkillSlowTurnTarget(int _skillTargetNetID, float _duration)
    {
        skillTargetNetID = _skillTargetNetID;
        this.skillTurnDuration = _duration;
        var pos = BattleLogicUtil.GetUnitCurPos(this.skillTargetNetID);
        // If either coordinate is zero, targetPos keeps its previous value while the target ID and
        // duration are still updated.
        if(pos.x == 0 || pos.y == 0) return;
        this.targetPos = new Vector3((float)pos.x, this.gameObject.transform.position.y, (float)pos.y);
    }


    [NoToLuaAttribute]
    public T CheckProperty<T>(T getValue, T invalid, T curValue)
    {
        if (getValue.Equals(invalid))
            return curValue;
        return getValue;
    }

    [NoToLuaAttribute]
    public Transform GetAnchorPoint(string name)
    {
        // An empty name returns null before any lookup and is never cached.
        if (name == string.Empty) return null;

        Transform tm = null;
        if(!anchorPoints.TryGetValue(name, out tm))
        {
            tm = LuaUtil.GetAnchorPoint(this.transform, name);
            if(tm != null)
            {
                this.anchorPoints.Add(name, tm);
            }
        }

        return tm;
    }

    [NoToLuaAttribute]
    public Transform GetAnchorByIndex(int index)
    {
        // An index outside the anchor name table gives null instead of throwing.
        if (index < 0 || index >= U1ConstDefine.U1UnitAnchors.Length) return null;
        string name = U1ConstDefine.U1UnitAnchors[index];
        return GetAnchorPoint(name);
    }

    /// <summary>
    /// If an entry with the same name and property exists, it is updated and moved to the end, so
    /// the latest change for a name wins as the top entry. The stored path is not replaced on
    /// update.
    /// </summary>
    private void AddTexture(string name, string path, int property, Texture tex, bool keep = false)
    {
        for (int i = 0; i < bodyTextures.Count; ++i)
        {
            BodyTextureInfo info = bodyTextures[i];
            if (info.name == name && info.property == property)
            {
                info.tex = tex;
                info.keep = keep;
                bodyTextures.RemoveAt(i);
                bodyTextures.Add(info);
                return;
            }
        }
        BodyTextureInfo bti = new BodyTextureInfo(name, path, tex, property, keep);

        bodyTextures.Add(bti);
    }

    /// <summary>
    /// Removes only the first entry that matches both name and property.
    /// </summary>
    private BodyTextureInfo RemoveTexture(string name, int property)
    {
        BodyTextureInfo bti = null;
        for (int i = 0; i < bodyTextures.Count; i++)
        {
            if (bodyTextures[i].name == name && bodyTextures[i].property == property)
            {
                bti = bodyTextures[i];
                bodyTextures.RemoveAt(i);
                break;
            }
        }
        return bti;
    }

    private Texture GetTopTexture()
    {
        if (bodyTextures.Count <= 0)
        {
            return null;
        }
        return bodyTextures[bodyTextures.Count - 1].tex;
    }

    [NoToLuaAttribute]
    public Texture GetTopTextureWithProperty(int property)
    {
        // Searches from the end, so the most recent entry for the property is returned. It is null
        // when none exists.
        for (int i = bodyTextures.Count - 1; i >= 0; i--)
        {
            BodyTextureInfo info = bodyTextures[i];
            if (info.property == property)
            {
                return info.tex;
            }
        }
        return null;
    }

    [NoToLuaAttribute]
    public Texture GetOriginTextureWithProperty(int property)
    {
        // Searches from the start, so this returns the earliest entry for the property, normally
        // the one Init cached.
        for (int i = 0; i < bodyTextures.Count; i++)
        {
            BodyTextureInfo info = bodyTextures[i];
            if (info.property == property)
            {
                return info.tex;
            }
        }
        return null;
    }

    [NoToLuaAttribute]
    public bool ChangeTexture(string name, Texture texture, int property)
    {
        if (compCache == null || texture == null)
        {
            return false;
        }

        this.compCache.CMaterialCtrl.SetTexture(property, texture);
        AddTexture(name, null, property, texture);

        return true;
    }

    [NoToLuaAttribute]
    public bool ChangeTexture(string name, string path, int property)
    {
        if (compCache == null)
        {
            return false;
        }
        // A texture loaded here is recorded with its path, so RevertChangeTexture and OnDisable
        // unload it through the pool. If the load fails, nothing is set or recorded.
        Texture tex = BGObjectPoolManager.Instance.LoadAsset<Texture>(path, true);
        if (tex != null)
        {
            this.compCache.CMaterialCtrl.SetTexture(property, tex);

            AddTexture(name, path, property, tex);

            return true;
        }
        return false;
    }

    [NoToLuaAttribute]
    public void RevertChangeTexture(string name, int property)
    {

        // When nothing matches, the call does nothing.
        BodyTextureInfo atom = RemoveTexture(name, property);

        if (atom == null)
        {
            return;
        }

        if (!string.IsNullOrEmpty(atom.path) && BGObjectPoolManager.Instance != null)
        {
            BGObjectPoolManager.Instance.UnloadAsset(atom.path, false);
        }

        // The newest remaining texture for the property is reapplied. If none is left, the texture
        // last set on the material stays in place.
        Texture tex = GetTopTextureWithProperty(atom.property);
        if (tex != null)
        {
            compCache.CMaterialCtrl.SetTexture(atom.property, tex);
        }
    }

    /// <summary>
    /// Entries marked top are appended. Others go just after the last entry not marked top, so top
    /// layers stay above them. For example, with [origin, A, T(top)], adding B gives [origin, A, B,
    /// T], and T stays visible.
    /// </summary>
    private void InsertMaterialToTop(BodyMaterialInfo info, bool top)
    {
        if (top || bodyMaterials.Count == 0)
        {
            bodyMaterials.Add(info);
        }
        else
        {
            for (int i = bodyMaterials.Count - 1; i >= 0; i--)
            {
                if (bodyMaterials[i].top == false)
                {
                    bodyMaterials.Insert(i + 1, info);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// An existing entry of the same name is updated and moved to its new place. Its path is kept,
    /// and every other field takes the new values.
    /// </summary>
    private void AddMaterial(string name, string path, Material mat, int textureMask, bool keep = false, bool top = false)
    {
        for (int i = 0; i < bodyMaterials.Count; ++i)
        {
            BodyMaterialInfo info = bodyMaterials[i];
            if (info.name == name)
            {
                info.mat = mat;
                info.keep = keep;
                info.textureMask = textureMask;
                this.bodyMaterials.RemoveAt(i);
                info.top = top;
                InsertMaterialToTop(info, top);
                return;
            }
        }
        BodyMaterialInfo bmi = new BodyMaterialInfo(name, path, mat, textureMask, keep, top);
        InsertMaterialToTop(bmi, top);
    }

    private BodyMaterialInfo RemoveMaterial(string name)
    {
        BodyMaterialInfo bmi = null;
        for (int i = 0; i < bodyMaterials.Count; i++)
        {
            if (bodyMaterials[i].name == name)
            {
                bmi = bodyMaterials[i];
                bodyMaterials.RemoveAt(i);
                break;
            }
        }
        return bmi;
    }

    private BodyMaterialInfo GetTopMaterialInfo()
    {
        if (bodyMaterials.Count <= 0)
        {
            return null;
        }
        return bodyMaterials[bodyMaterials.Count - 1];
    }

    private Material GetTopMaterial()
    {
        if (bodyMaterials.Count <= 0)
        {
            return null;
        }
        return bodyMaterials[bodyMaterials.Count - 1].mat;
    }

    private Material GetOriginalMaterial()
    {
        if (bodyMaterials.Count <= 0)
        {
            return null;
        }
        // Index 0 holds the material Init registered.
        return bodyMaterials[0].mat;
    }

    /// <summary>
    /// Replaces a texture only if the property block already overrides that property, using the new
    /// material's own texture. This keeps a stale override from hiding the new material's texture.
    /// </summary>
    private void ChangePBTextureIfNeed(int propID, Material mat)
    {
        if (PropertyBlock.GetTexture(propID) != null)
        {
            Texture tex = mat.GetTexture(propID);
            if (tex != null)
            {
                PropertyBlock.SetTexture(propID, tex);
            }
        }
    }

    /// <summary>
    /// Copies colors when bit 4 is set, swaps the renderer's material, and sets the GPU skinning
    /// keyword according to whether a GScomponent exists. For bits 0, 1 and 2 it reapplies the top
    /// main, bump and emission textures, or keeps the material's own texture when the bit is clear.
    /// The pending block is written at the end.
    /// </summary>
    private void ApplyMaterial(Material mat, int textureMask)
    {
        if (MeshRenderer == null)
        {
            return;
        }

        // The colors and floats are read from the incoming material into the block before it
        // replaces the renderer's material.
        if ((textureMask & (1 << 4)) > 0)
        {
            if (mat.HasProperty(ShaderConst._SpecColor)) PropertyBlock.SetColor(ShaderConst._SpecColor, mat.GetColor(ShaderConst._SpecColor));
            if (mat.HasProperty(ShaderConst._Color)) PropertyBlock.SetColor(ShaderConst._Color, mat.GetColor(ShaderConst._Color));
            if (mat.HasProperty(ShaderConst._InvisibleAlpha)) PropertyBlock.SetFloat(ShaderConst._InvisibleAlpha, mat.GetFloat(ShaderConst._InvisibleAlpha));
            if (mat.HasProperty(ShaderConst._RimLightInten)) PropertyBlock.SetFloat(ShaderConst._RimLightInten, mat.GetFloat(ShaderConst._RimLightInten));
        }

        MeshRenderer.material = mat;

        if (this.compCache.GScomponent != null)
        {
            EnableMaterialKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");
        }
        else
        {
            DisableMaterialKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");
        }

        if ((textureMask & (1 << 0)) > 0)
        {
            Texture tex = GetTopTextureWithProperty(ShaderConst._MainTex);
            if (tex != null)
            {
                PropertyBlock.SetTexture(ShaderConst._MainTex, tex);
            }
        }
        else
        {
            ChangePBTextureIfNeed(ShaderConst._MainTex, mat);
        }

        if ((textureMask & (1 << 1)) > 0)
        {
            Texture tex = GetTopTextureWithProperty(ShaderConst._BumpMap);
            if (tex != null)
            {
                PropertyBlock.SetTexture(ShaderConst._BumpMap, tex);
            }
        }
        else
        {
            ChangePBTextureIfNeed(ShaderConst._BumpMap, mat);
        }

        if ((textureMask & (1 << 2)) > 0)
        {
            Texture tex = GetTopTextureWithProperty(ShaderConst._EmissionMap);
            if (tex != null)
            {
                PropertyBlock.SetTexture(ShaderConst._EmissionMap, tex);
            }
        }
        else
        {
            ChangePBTextureIfNeed(ShaderConst._EmissionMap, mat);
        }

        // Bit 5 forces the new material's own main texture, overriding what bit 0 put in the
        // block.
        if ((textureMask & (1 << 5)) > 0)
        {
            if (mat.HasProperty(ShaderConst._MainTex))
            {
                Texture t = mat.GetTexture(ShaderConst._MainTex);
                if (t != null)
                {
                    PropertyBlock.SetTexture(ShaderConst._MainTex, t);
                }
            }
        }
        this.ApplyPropery();
    }

    [NoToLuaAttribute]
    public bool ChangeMaterial(string name, Material material, int textureMask, bool top = false)
    {
        if (compCache == null)
        {
            return false;
        }
        AddMaterial(name, null, material, textureMask, false, top);
        BodyMaterialInfo info = GetTopMaterialInfo();
        ApplyMaterial(info.mat, info.textureMask);
        return true;
    }

    [NoToLuaAttribute]
    public bool ChangeMaterial(string name, string path, int textureMask, bool top = false)
    {
        if (compCache == null)
            return false;
        // The material is instantiated through the pool and its path recorded. The fade-in
        // component is told to refresh so it works on the new material.
        Material mat = BGObjectPoolManager.Instance.InstantiateObject(path, true) as Material;
        if (mat != null)
        {
            AddMaterial(name, path, mat, textureMask, false, top);
            BodyMaterialInfo info = GetTopMaterialInfo();
            ApplyMaterial(info.mat, info.textureMask);
            if(compCache.FadeInCom)compCache.FadeInCom.RefreshMat();
            return true;
        }
        return false;
    }

    [NoToLuaAttribute]
    public void RevertChangeMaterial(string name)
    {
        if (compCache == null)
        {
            return;
        }

        if (MeshRenderer == null)
        {
            return;
        }

        // The removed material is destroyed through the pool, and the new top layer is then
        // applied. When nothing matches, the current top is reapplied anyway.
        BodyMaterialInfo atom = RemoveMaterial(name);
        if (atom != null && BGObjectPoolManager.Instance != null)
        {
            BGObjectPoolManager.Instance.Destroy(atom.mat);
        }

        BodyMaterialInfo info = GetTopMaterialInfo();
        if (info == null)
        {
            return;
        }

        ApplyMaterial(info.mat, info.textureMask);
    }

    public float AnimationGetLength(string animName)
    {
        return LuaUtil.AnimationGetLength(this.gameObject, animName);
    }

    public bool AnimationIsLoop(string animName)
    {
        return LuaObjectUtil.AnimationIsLoop(this.gameObject.GetInstanceID(), animName);
    }

    public bool AnimationHasAnim(string animName)
    {
        return LuaUtil.AnimationHasAnim(this.gameObject, animName);
    }

    /// <summary>
    /// Compares Material.name exactly against each of the renderer's materials and returns the
    /// first match, or null.
    /// </summary>
    public Material GetNameMaterialInRenderer(string matName)
    {
        if (MeshRenderer == null)
        {
            return null;
        }

        Material[] mats = MeshRenderer.materials;
        for (int i = 0; i < mats.Length; i++)
        {
            if (mats[i].name == matName)
            {
                return mats[i];
            }
        }
        return null;
    }

    /// <summary>
    /// The shadow material is created once and reused. Its initial plane is then kept up to date by
    /// OnLateUpdate.
    /// </summary>
    public Material EnablePlanarShadow()
    {
        if (this.planarShadowMaterial == null)
        {
            this.planarShadowMaterial = BGObjectPoolManager.Instance.InstantiateObject(planarShadowMatPath, true) as Material;
            Vector4 planer = new Vector4(0, 1, 0, 54.1f);
            this.planarShadowMaterial.SetVector("_ShadowPlane", planer);
        }
        AddOrGetPlannarMaterial(this.planarShadowMaterial);

        return this.planarShadowMaterial;
    }

    public void DisablePlanarShadow()
    {
        RemoveMaterial(this.planarShadowMaterial);
    }

    /// <summary>
    /// Finds material slots by shader name rather than by reference. Every slot using the same
    /// shader is replaced with mat. If none is found, one slot is appended. It returns the slot
    /// holding mat, or null when mat or the renderer is missing.
    /// </summary>
    public Material AddOrGetPlannarMaterial(Material mat)
    {
        if (mat == null)
        {
            return null;
        }

        if (MeshRenderer == null)
        {
            return null;
        }

        Material[] mats = MeshRenderer.materials;

        bool hasPannar = false;
        int currTask = 0;
        for (int i = 0; i < mats.Length; i++)
        {
            if (mats[i].shader.name == mat.shader.name)
            {
                currTask = i;
                hasPannar = true;
                mats[i] = mat;
            }
        }

        // The keyword is synced with isGPUSkinning so the extra material skins the same way as the
        // body.
        if (isGPUSkinning) mat.EnableKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");
        else mat.DisableKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");

        if (!hasPannar)
        {
            int index = mats.Length + 1;
            Material[] temp = new Material[index];
            mats.CopyTo(temp, 0);
            temp[index - 1] = mat;
            mats = temp;
            currTask = index - 1;
        }

        MeshRenderer.materials = mats;
        return mats[currTask];
    }

    /// <summary>
    /// Builds an array one slot shorter from sharedMaterials, copying each slot whose shader
    /// differs from mat's at the same index. If such a slot sits at the last index, the method
    /// returns and leaves the renderer untouched. The array is assigned only when the matching
    /// material is in the last slot.
    /// </summary>
    public void RemoveMaterial(Material mat)
    {
        if (compCache == null)
        {
            return;
        }

        if (mat == null)
        {
            return;
        }

        if (MeshRenderer == null)
        {
            return;
        }

        Material[] mats = MeshRenderer.sharedMaterials;
        int length = mats.Length - 1;

        Material[] temp = new Material[length];
        for (int i = 0; i < mats.Length; i++)
        {
            if (mats[i].shader.name != mat.shader.name)
            {
                if (i >= length) return;
                temp[i] = mats[i];
            }
        }

        MeshRenderer.sharedMaterials = temp;
    }

    [NoToLuaAttribute]
    public Vector3 GetShootPoint()
    {
        Vector3 shootFrom = GetVisiualPosition();
        shootFrom += GetShootPointOffset(Vector3.zero); 
        return shootFrom;
    }


    [NoToLuaAttribute]
    public Vector3 GetShootPoint(Vector3 shootFromPosition)
    {
        Vector3 shootFrom = GetVisiualPosition();
        shootFrom += GetShootPointOffset(shootFromPosition);
        return shootFrom;
    }

    /// <summary>
    /// Vector3.zero means there is no shot origin. With an origin, the direction toward it gets x
    /// and z scaled by random factors in 0..1 and y replaced by a random part of up to 0.6 of
    /// visualHeight. That direction is normalized and scaled to visualRadius. Without one, a random
    /// direction on the radius is used, and its y is replaced by 0.2 to 0.7 of shootPointHeight.
    /// </summary>
    [NoToLuaAttribute]
    public Vector3 GetShootPointOffset(Vector3 shootFromPosition)
    {
        if (shootFromPosition != Vector3.zero)
        {
            Vector3 selfPosition = GetVisiualPosition();
            Vector3 ShootDirect = (shootFromPosition - selfPosition);
            ShootDirect.x *= UnityEngine.Random.Range(0.0f, 1f);
            ShootDirect.y = this.visualHeight * UnityEngine.Random.Range(0f, 0.6f);
            ShootDirect.z *= UnityEngine.Random.Range(0f, 1f);
            ShootDirect.Normalize();

            return ShootDirect * this.visualRadius;
        }
        else
        {
            Vector3 ShootPointOffset = new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f));
            ShootPointOffset.Normalize();
            ShootPointOffset *= this.visualRadius;
            ShootPointOffset.y = this.shootPointHeight * UnityEngine.Random.Range(0.2f, 0.7f);
            return ShootPointOffset;
        }
    }
        

    /// <summary>
    /// The unit's position with y replaced by flyHeight. This is an absolute height, not an offset
    /// added to the transform's y.
    /// </summary>
    [NoToLuaAttribute]
    public Vector3 GetVisiualPosition()
    {
        Vector3 position = this.transform.position;
        position.y = this.flyHeight;
        return position;
    }

    [NoToLuaAttribute]
    public void RefreshEffectLevel(int attackEffectLevel, int hitEffectLevel, int buffEffectLevel, int unitEffectLevel, int bulletEffectLevel, int meshLevel, int fakeShadowLevel)
    {
        this.attackEffectLevel = attackEffectLevel;
        this.hitEffectLevel = hitEffectLevel;
        this.buffEffectLevel = buffEffectLevel;
        this.unitEffectLevel = unitEffectLevel;
        this.bulletEffectLevel = bulletEffectLevel;
        this.meshLevel = meshLevel;
        this.fakeShadowLevel = fakeShadowLevel;
    }

    /// <summary>
    /// Restores the earliest recorded texture for the property. It does nothing if none was
    /// recorded.
    /// </summary>
    void RevertToOriginTexture(int property)
    {
        Texture originTex = GetOriginTextureWithProperty(property);
        if (originTex == null)
        {
            return;
        }

        compCache.CMaterialCtrl.SetTexture(property, originTex);
    }

    /// <summary>
    /// With no recorded color, this sets the fallback from GetOriginColorWithProperty: black for
    /// _SpecColor and white otherwise.
    /// </summary>
    void RevertToOriginColor(int property)
    {
        Color originColor = GetOriginColorWithProperty(property);
        compCache.CMaterialCtrl.SetColor(property, originColor);
    }

    /// <summary>
    /// Returns the unit to its Init state so it can be reused. It puts the original material back
    /// on the renderer, destroys every later layer, disables recorded keywords, and drops non-kept
    /// textures and colors.
    /// </summary>
    public override void OnDisable()
    {
        // With only the original layer present there is nothing to restore. Layers are removed
        // from the end down to index 1, so index 0 survives.
        if (this.bodyMaterials != null && this.bodyMaterials.Count > 1)
        {
            BodyMaterialInfo info = bodyMaterials[0];
            if (this.MeshRenderer != null)
            {
                this.MeshRenderer.material = info.mat;
            }

            for (int i = bodyMaterials.Count - 1; i >= 1; --i)
            {
                BodyMaterialInfo atom = bodyMaterials[i];
                if (atom != null && BGObjectPoolManager.Instance != null)
                {
                    BGObjectPoolManager.Instance.Destroy(atom.mat);
                }
                bodyMaterials.RemoveAt(i);
            }
        }

        if (bodyMaterialKeywords.Count > 0)
        {
            // By this point the top material is the original one, so keywords are turned off on
            // it.
            Material topMat = GetTopMaterial();
            if (topMat != null)
            {
                if (compCache != null)
                {
                    for (int i = 0; i < bodyMaterialKeywords.Count; i++)
                    {
                        BodyMaterialKeywordInfo info = bodyMaterialKeywords[i];
                        compCache.CMaterialCtrl.DisableKeyword(topMat, info.keyword);
                    }
                }
            }
            bodyMaterialKeywords.Clear();
        }

        for (int i = bodyTextures.Count - 1; i >= 0; --i)
        {
            BodyTextureInfo atom = bodyTextures[i];
            if (!atom.keep)
            {
                bodyTextures.RemoveAt(i);
                // Only path-loaded textures are unloaded. Textures passed in directly have no path
                // and are only dropped.
                if (!string.IsNullOrEmpty(atom.path) && BGObjectPoolManager.Instance != null)
                {
                    BGObjectPoolManager.Instance.UnloadAsset(atom.path, false);
                }
            }
        }

        for (int i = bodyColors.Count - 1; i >= 0; i--)
        {
            if (!bodyColors[i].keep)
            {
                bodyColors.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Clearing compCache turns later calls guarded by compCache into no-ops. The planar shadow
    /// material was created by this unit, so it is destroyed here.
    /// </summary>
    public override void OnDestroy()
    {
        this.mBattleUnit = null;
        this.compCache = null;
        
        if (this.planarShadowMaterial != null)
        {
            
            BGObjectPoolManager.Instance.Destroy(this.planarShadowMaterial);
        }

    }

    [NoToLuaAttribute]
    public void SetMaterialFloat(int property, float value)
    {
        if (compCache == null)
        {
            return;
        }
        this.compCache.CMaterialCtrl.SetMaterialFloat(property, value);
    }

    /// <summary>
    /// Enables the keyword on every stacked material and records it. Repeated calls record
    /// duplicates. Layers added later are not given recorded keywords by AddMaterial, and
    /// ApplyMaterial sets only the GPU skinning keyword.
    /// </summary>
    [NoToLuaAttribute]
    public void EnableMaterialKeyword(string keyword)
    {
        if (compCache == null)
        {
            return;
        }
        for (int i = bodyMaterials.Count - 1; i >= 0; i--)
        {
            BodyMaterialInfo info = bodyMaterials[i];
            compCache.CMaterialCtrl.EnableKeyword(info.mat, keyword);
        }
        bodyMaterialKeywords.Add(new BodyMaterialKeywordInfo(keyword, null));
    }

    /// <summary>
    /// Disables the keyword on every stacked material and removes every record of it, duplicates
    /// included.
    /// </summary>
    [NoToLuaAttribute]
    public void DisableMaterialKeyword(string keyword)
    {
        if (compCache == null)
        {
            return;
        }

        for (int i = bodyMaterials.Count - 1; i >= 0; i--)
        {
            BodyMaterialInfo info = bodyMaterials[i];
            compCache.CMaterialCtrl.DisableKeyword(info.mat, keyword);
        }

        for (int i = bodyMaterialKeywords.Count - 1; i >= 0; i--)
        {
            BodyMaterialKeywordInfo info = bodyMaterialKeywords[i];
            if (info.keyword == keyword)
            {
                bodyMaterialKeywords.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Same update-and-move-to-end rule as AddTexture, keyed on name and property.
    /// </summary>
    private void AddColor(string name, int property, Color color, bool keep = false)
    {
        for (int i = 0; i < bodyColors.Count; ++i)
        {
            BodyColorInfo info = bodyColors[i];
            if (info.name == name && info.property == property)
            {
                info.color = color;
                info.keep = keep;
                bodyColors.RemoveAt(i);
                bodyColors.Add(info);
                return;
            }
        }
        BodyColorInfo atom = new BodyColorInfo(name, property, color, keep);
        bodyColors.Add(atom);
    }

    private BodyColorInfo RemoveColor(string name, int property)
    {
        BodyColorInfo bci = null;
        for (int i = 0; i < bodyColors.Count; i++)
        {
            if (bodyColors[i].name == name && bodyColors[i].property == property)
            {
                bci = bodyColors[i];
                bodyColors.RemoveAt(i);
                break;
            }
        }
        return bci;
    }

    /// <summary>
    /// Newest color for the property. With none, it falls back to black for _SpecColor and white
    /// for every other property.
    /// </summary>
    [NoToLuaAttribute]
    public Color GetTopColorWithProperty(int property)
    {
        for (int i = bodyColors.Count - 1; i >= 0; i--)
        {
            BodyColorInfo info = bodyColors[i];
            if (info.property == property)
            {
                return info.color;
            }
        }
        if (property == ShaderConst._SpecColor)
        {
            return Color.black;
        }
        return Color.white;
    }

    /// <summary>
    /// Earliest color for the property, normally the one Init cached, with the same black or white
    /// fallback.
    /// </summary>
    [NoToLuaAttribute]
    public Color GetOriginColorWithProperty(int property)
    {
        for (int i = 0; i < bodyColors.Count; i++)
        {
            BodyColorInfo info = bodyColors[i];
            if (info.property == property)
            {
                return info.color;
            }
        }

        if (property == ShaderConst._SpecColor)
        {
            return Color.black;
        }
        return Color.white;
    }

    [NoToLuaAttribute]
    public void ChangeColor(string name, int property, Color color)
    {
        if (compCache == null)
        {
            return;
        }
        AddColor(name, property, color);
        compCache.CMaterialCtrl.SetColor(property, color);
    }

    [NoToLuaAttribute]
    public void RevertChangedColor(string name, int property)
    {
        if (compCache == null)
        {
            return;
        }

        BodyColorInfo info = RemoveColor(name, property);
        if (info == null)
        {
            return;
        }
        Color color = GetTopColorWithProperty(property);
        compCache.CMaterialCtrl.SetColor(property, color);
    }

    [NoToLuaAttribute]
    public void EnableTransparent()
    {
        if (compCache == null)
        {
            return;
        }
        compCache.CMaterialCtrl.EnableTransparent();
    }

    [NoToLuaAttribute]
    public void DisableTransparent()
    {
        if (compCache == null || compCache.CMaterialCtrl == null)
        {
            return;
        }
        compCache.CMaterialCtrl.DisableTransparent();
    }

    [NoToLuaAttribute]
    public void SetMaterialAlpha(float alpha)
    {
        if (compCache == null)
        {
            return;
        }
        compCache.CMaterialCtrl.ChangeMainAlpha(alpha);
    }

    /// <summary>
    /// The BU methods read the battle unit cached by OnUnitFixedProperty. A missing or inactive
    /// unit gives a default: false, 0 or -1.
    /// </summary>
    public bool BUHasSimpleState(int state)
    {
        if(mBattleUnit != null && mBattleUnit.IsActive)
        {
            return mBattleUnit.StateCtrl.HasSimpleState(state);
        }

        return false;
    }

    public bool BUIsActive()
    {
        return (mBattleUnit != null && mBattleUnit.IsActive);
    }

    public bool BUHasState(int state)
    {
        if (mBattleUnit != null && mBattleUnit.IsActive)
        {
            return mBattleUnit.StateCtrl.HasState(state);
        }

        return false;
    }

    public int BUGetMoveMode()
    {
        if (mBattleUnit != null && mBattleUnit.IsActive)
        {
            return mBattleUnit.LuaData.GetUnitMoveMode();
        }

        return 0;
    }

    public double BUGetAttr(int attrID)
    {
        if (mBattleUnit != null && mBattleUnit.IsActive)
        {
            return mBattleUnit.GetUnitAttr(attrID);
        }
        return 0;
    }

    /// <summary>
    /// Unlike most BU methods, this checks only that the unit exists, not that it is active.
    /// </summary>
    public bool BUIsBuilding()
    {
        return mBattleUnit != null && mBattleUnit.isBuilding;
    }
    public int BUGetTeamIdx()
    {
        if (mBattleUnit != null && mBattleUnit.IsActive)
        {
            // The attribute is read through the unit's Lua data rather than through GetUnitAttr.
            return (int)mBattleUnit.LuaData.GetUnitAttr(52);
        }
        return -1;
    }

    public bool BUGetBool(int propertyID)
    {
        if (mBattleUnit != null && mBattleUnit.IsActive)
        {
            return mBattleUnit.GetBool(propertyID);
        }
        return false;
    }

    /// <summary>
    /// Position and direction are returned even when the unit is inactive. A default point is
    /// returned when no unit is cached.
    /// </summary>
    public CSPoint2D BUGetCurPos()
    {
        if (mBattleUnit != null)
        {
            return mBattleUnit.GetCurPos();
        }
        return new CSPoint2D();
    }

    public CSPoint2D BUGetCurDir()
    {
        if (mBattleUnit != null)
        {
            return mBattleUnit.GetCurDir();
        }
        return new CSPoint2D();
    }

    #endregion
}
