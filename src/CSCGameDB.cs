/*
 * Holds the game's static description tables in memory as int-keyed dictionaries, one per
 * descriptor kind, behind a single shared instance returned by GetInstance. Loading code fills the
 * tables through the Add methods, and most of them overwrite any earlier entry with the same id.
 * Several Add methods intern the descriptor's string fields before storing it. Game code reads
 * entries back through the Get methods, most of which return null for an unknown id. Skill level
 * data is kept two levels deep, first by skill id and then by level. OnGameRestart swaps most
 * tables for empty ones, so that data must be loaded again before lookups on it succeed.
 */
using System.Collections.Generic;


public class CSCGameDB
{
    /// <summary>
    /// The constructor is public, so other instances can be built, but each one gets its own empty
    /// tables; the data loaded through GetInstance lives only in sInst.
    /// </summary>
    public CSCGameDB()
    {
    }

    /// <summary>
    /// Created by the static field initializer when the class is first used and handed out by
    /// GetInstance; the field is never reassigned, only the tables inside it are.
    /// </summary>
    private static CSCGameDB sInst = new CSCGameDB();

    /// <summary>
    /// Keyed by descriptor id like the tables below. OnGameRestart does not reset this table or the
    /// tables for NPCs, equipment, weapon types, scenes and scene elements, so they keep their
    /// entries across a restart.
    /// </summary>
    private Dictionary<int, CSCNeutralUnitDesc> mNeutralUnitDesc = new Dictionary<int, CSCNeutralUnitDesc>();

	public void AddNeutralUnitDesc(int id, CSCNeutralUnitDesc desc)
	{
        // Indexer assignment, so a repeated id replaces the earlier descriptor instead of
        // throwing; every single-key Add method in this class stores this way.
        mNeutralUnitDesc[id] = desc;
	}

	public CSCNeutralUnitDesc GetNeutralUnitDesc(int id)
	{
		CSCNeutralUnitDesc desc = null;
		// TryGetValue leaves desc null when the id is absent, so callers get null instead of a
		// KeyNotFoundException and must check for it.
		mNeutralUnitDesc.TryGetValue(id, out desc);
		return desc;
	}


	public static CSCGameDB GetInstance()
	{
		return sInst;
	}

	private Dictionary<int, CSCUnitSDesc> mUnitSDescs = new Dictionary<int, CSCUnitSDesc>();
	private Dictionary<int, CSCNPCDesc> mNPCDesc = new Dictionary<int, CSCNPCDesc>();
	private Dictionary<int, CSCUnitAttrDesc> mUnitAttrDescs = new Dictionary<int, CSCUnitAttrDesc>();
	private Dictionary<int, CSCUnitCDesc> mUnitCDescs = new Dictionary<int, CSCUnitCDesc>();
	private Dictionary<int, CSCUnitSkinCDesc> mUnitSkinCDescs = new Dictionary<int, CSCUnitSkinCDesc>();
	private Dictionary<int, CSCSkillSDesc> mSkillSDescs = new Dictionary<int, CSCSkillSDesc>();
	private Dictionary<int, CSCSkillCDesc> mSkillCDescs = new Dictionary<int, CSCSkillCDesc>();
	private Dictionary<int, CSCSkillStageDesc> mSkillStageDescs = new Dictionary<int, CSCSkillStageDesc>();
	private Dictionary<int, CSCBuffSDesc> mBuffSDescs = new Dictionary<int, CSCBuffSDesc>();
	private Dictionary<int, CSCBuffCDesc> mBuffCDescs = new Dictionary<int, CSCBuffCDesc>();
	private Dictionary<int, CSCUnitEffectCDesc> mUnitEffectCDesc = new Dictionary<int, CSCUnitEffectCDesc>();
	private Dictionary<int, CSCUIWordTipsDesc> mUIWordTipsDesc = new Dictionary<int, CSCUIWordTipsDesc>();
	private Dictionary<int, CSCStringKVMapDesc> mStringKVMapDesc = new Dictionary<int, CSCStringKVMapDesc>();
	private Dictionary<int, CSCVaildLanguageDesc> mVaildLanguageDesc = new Dictionary<int, CSCVaildLanguageDesc>();
	private Dictionary<int, CSCSummonUnitSDesc> mSummonUnitSDesc = new Dictionary<int, CSCSummonUnitSDesc>();
	private Dictionary<int, CSCSkillCExtEfxDesc> mSkillCExtEfxDesc = new Dictionary<int, CSCSkillCExtEfxDesc>();
	private Dictionary<int, CSCUnitBornStageCDesc> mUnitBornStageCDesc = new Dictionary<int, CSCUnitBornStageCDesc>();
	private Dictionary<int, CSCAIBehaviorTreeDesc> mAiBehaviorDesc = new Dictionary<int, CSCAIBehaviorTreeDesc>();
	private Dictionary<int, CSCUnitTipsDesc> mUnitTipsDesc = new Dictionary<int, CSCUnitTipsDesc>();
	private Dictionary<int, CSCSkillRandomDesc> mSkillRandomDesc = new Dictionary<int, CSCSkillRandomDesc>();
	private Dictionary<int, CSCSkillMapDesc> mSkillMapDesc = new Dictionary<int, CSCSkillMapDesc>();
	private Dictionary<int, CSCBuffMapDesc> mBuffMapDesc = new Dictionary<int, CSCBuffMapDesc>();
	private Dictionary<int, CSCBuffDisplayCDesc> mBuffDisplayCDesc = new Dictionary<int, CSCBuffDisplayCDesc>();
	private Dictionary<int, CSCPetDesc> mPetDesc = new Dictionary<int, CSCPetDesc>();
	private Dictionary<int, CSCFixFunctionDesc> mFixFunctionDesc = new Dictionary<int, CSCFixFunctionDesc>();
	private Dictionary<int, CSCSceneCDesc> mSceneCDesc = new Dictionary<int, CSCSceneCDesc>();
	private Dictionary<int, CSCCommnanderSkillSDesc> mCommanderSkillSDesc = new Dictionary<int, CSCCommnanderSkillSDesc>();
	private Dictionary<int, CSCUIPrefabWordDesc> mUIPrefabWordDesc = new Dictionary<int, CSCUIPrefabWordDesc>();
	private Dictionary<int, CSCEquipDesc> mEquipDescs = new Dictionary<int, CSCEquipDesc>();
	private Dictionary<int, CSCWeaponTypeDesc> mWeaponTypeDescs = new Dictionary<int, CSCWeaponTypeDesc>();
    /// <summary>
    /// Outer key is the skill id, inner key is the level; filled by AddSkillLevelDesc and read by
    /// GetSkillLevelDesc.
    /// </summary>
    private Dictionary<int, Dictionary<int, CSCSkillLevelDesc>> mSkillLevelDescs = new Dictionary<int, Dictionary<int, CSCSkillLevelDesc>>();
    private Dictionary<int, CSCSceneElementDesc> mSceneElementDescs = new Dictionary<int, CSCSceneElementDesc>();

    private Dictionary<int, CSCSceneDesc> mSceneDescs = new Dictionary<int, CSCSceneDesc>();


    /// <summary>
    /// Starts as a default CSCTestConf and goes back to one in OnGameRestart, so a configuration
    /// set through SetTestConf has to be set again after a restart.
    /// </summary>
    private CSCTestConf mTestConf = new CSCTestConf();
    public void InitBehaviac(string path, bool useXMLBt, bool isLogging, bool isLoggingFlush, bool isSocket, bool isSocketBlocking, bool isHotReload, int maskId, int socketPort=60636)
    {
        // All five behaviac.Config switches are turned off and agent execution is disabled before
        // the file path and format are set.
        behaviac.Config.IsLogging = false;
        behaviac.Config.IsSocketing = false;
        behaviac.Config.IsHotReload = false;
        behaviac.Config.IsLoggingFlush = false;
        behaviac.Config.IsSocketBlocking = false;

        behaviac.Workspace.Instance.IsExecAgents = false;
        behaviac.Workspace.Instance.FilePath = path;
        behaviac.Workspace.EFileFormat newFileFormat = behaviac.Workspace.EFileFormat.EFF_default;
        // IsHotReload was set false a few lines above, so this choice follows useXMLBt alone: true
        // selects EFF_xml and false selects EFF_cs; the EFF_default start value is always
        // overwritten.
        if (useXMLBt || behaviac.Config.IsHotReload)
        {
            newFileFormat = behaviac.Workspace.EFileFormat.EFF_xml;
        }
        else
        {
            newFileFormat = behaviac.Workspace.EFileFormat.EFF_cs;
        }
        behaviac.Workspace.Instance.FileFormat = newFileFormat;
    }

	public void SetTestConf(CSCTestConf conf)
	{
		mTestConf = conf;
	}

	public CSCTestConf GetTestConf()
	{
		return mTestConf;
	}

    public void AddEquipDesc(int id, CSCEquipDesc desc)
    {
        mEquipDescs[id] = desc;
    }

    public void AddWeaponTypeDesc(int id, CSCWeaponTypeDesc desc)
    {
        mWeaponTypeDescs[id] = desc;
    }

    public void AddFixFunctionDesc(int id, CSCFixFunctionDesc desc)
    {
        mFixFunctionDesc[id] = desc;
    }

    public CSCFixFunctionDesc GetFixFunctionDesc(int id)
    {
        CSCFixFunctionDesc desc = null;
        mFixFunctionDesc.TryGetValue(id, out desc);
        return desc;
    }

	public void AddUnitSDesc( int id, CSCUnitSDesc desc )
	{
		mUnitSDescs[id] = desc;
	}

	public void AddSkillMapDesc( int id, CSCSkillMapDesc desc )
	{
		mSkillMapDesc[id] = desc;
	}

	public void AddBuffMapDesc( int id, CSCBuffMapDesc desc )
	{
		mBuffMapDesc[id] = desc;
	}

	public void AddBuffDisplayCDesc( int id, CSCBuffDisplayCDesc desc )
	{
		mBuffDisplayCDesc[id] = desc;
	}

	public void AddPetDesc( int id, CSCPetDesc desc )
	{
		mPetDesc[id] = desc;
	}

    public void AddNPCDesc( int id, CSCNPCDesc desc )
    {
        mNPCDesc[id] = desc;
    }

    public void AddCommanderSkillSDesc( int id, CSCCommnanderSkillSDesc desc )
	{
		mCommanderSkillSDesc[id] = desc;
	}

	public void AddSkillRandomDesc( int id, CSCSkillRandomDesc desc )
	{
		mSkillRandomDesc[id] = desc;
	}

	public void AddAIBehaviorDesc( int id, CSCAIBehaviorTreeDesc desc )
	{
		mAiBehaviorDesc[id] = desc;
	}

	public void AddSceneDesc( int id, CSCSceneDesc desc )
	{
		mSceneDescs[id] = desc;
	}

	public void AddUnitTipsDesc( int id, CSCUnitTipsDesc desc )
	{
		mUnitTipsDesc[id] = desc;
	}

	public void AddUnitAttrDesc( int id, CSCUnitAttrDesc desc )
	{
		mUnitAttrDescs[id] = desc;
	}

	public void AddUnitCDesc( int id, CSCUnitCDesc desc )
	{
		
		// string.Intern returns the pooled instance for this text, so descriptors with the same
		// path or effect name share one string object. It throws ArgumentNullException on null, so
		// each interned field must be set before the descriptor is added; an empty string is
		// accepted.
		desc.hit_efx = string.Intern(desc.hit_efx);
		
		desc.res_prefix = string.Intern(desc.res_prefix);
		
		desc.respath = string.Intern(desc.respath);
		
		// Stored only after every Intern call succeeds; if one throws, nothing is stored, although
		// fields interned before it have already been replaced on desc.
		mUnitCDescs[id] = desc;
	}

	public void AddUnitSkinCDesc( int id, CSCUnitSkinCDesc desc )
	{
		
		// Same interning as AddUnitCDesc: respath and resprefix must both be non-null.
		desc.respath = string.Intern(desc.respath);
		
		desc.resprefix = string.Intern(desc.resprefix);
		
		mUnitSkinCDescs[id] = desc;
	}

	public void AddSkillSDesc( int id, CSCSkillSDesc desc )
	{
		mSkillSDescs[id] = desc;
	}

	public void AddSkillCDesc( int id, CSCSkillCDesc desc )
	{
		
		// Five string fields are interned in place; a null in any of them throws before the
		// descriptor is stored.
		desc.atkAnim1 = string.Intern(desc.atkAnim1);
		
		desc.atkEfx1 = string.Intern(desc.atkEfx1);
		
		desc.bulletEfx = string.Intern(desc.bulletEfx);
		
		desc.hit_efx1_anchor = string.Intern(desc.hit_efx1_anchor);
		
		desc.hitEfx1 = string.Intern(desc.hitEfx1);
		
		mSkillCDescs[id] = desc;
	}

	public void AddSkillStageDesc( int id, CSCSkillStageDesc desc )
	{
		mSkillStageDescs[id] = desc;
	}

	public void AddBuffSDesc( int id, CSCBuffSDesc desc )
	{
		mBuffSDescs[id] = desc;
	}

	public void AddBuffCDesc( int id, CSCBuffCDesc desc )
	{
		// foreach needs desc.efxs to be non-null. Null entries inside it are skipped, and every
		// other entry has its anchor and prefab_name interned in place on the caller's objects.
		foreach (var item in desc.efxs)
		{
			if (item == null)
				continue;
			
			item.anchor = string.Intern(item.anchor);
			
			item.prefab_name = string.Intern(item.prefab_name);
		}
		
		mBuffCDescs[id] = desc;
	}

	public void AddUnitEffectCDesc( int id, CSCUnitEffectCDesc desc )
	{
		
		// All eight string fields are interned, and each must be non-null.
		desc.anim_name = string.Intern(desc.anim_name);
		
		desc.efx1 = string.Intern(desc.efx1);
		
		desc.efx1_anchor = string.Intern(desc.efx1_anchor);
		
		desc.efx2 = string.Intern(desc.efx2);
		
		desc.efx2_anchor = string.Intern(desc.efx2_anchor);
		
		desc.efx3 = string.Intern(desc.efx3);
		
		desc.name = string.Intern(desc.name);
		
		desc.uefxclass = string.Intern(desc.uefxclass);
		
		mUnitEffectCDesc[id] = desc;
	}

	public void AddUIWordTipsDesc( int id, CSCUIWordTipsDesc desc )
	{
		
		desc.content = string.Intern(desc.content);
		
		mUIWordTipsDesc[id] = desc;
	}

	public void AddStringKVMapDesc( int id, CSCStringKVMapDesc desc )
	{
		
		// The key and every language column are interned. If any of them is null, the call throws
		// and the row is not stored, although columns interned before that point are already
		// replaced.
		desc.de_de = string.Intern(desc.de_de);
		
		desc.en_th = string.Intern(desc.en_th);
		
		desc.fr_fr = string.Intern(desc.fr_fr);
		
		desc.ja_jp = string.Intern(desc.ja_jp);
		
		desc.key = string.Intern(desc.key);
		
		desc.ko_kr = string.Intern(desc.ko_kr);
		
		desc.ru_ru = string.Intern(desc.ru_ru);
		
		desc.zh_tw = string.Intern(desc.zh_tw);
		
		desc.pt_pt = string.Intern(desc.pt_pt);
		
		mStringKVMapDesc[id] = desc;
	}

	public void AddVaildLanguageDesc( int id, CSCVaildLanguageDesc desc )
	{
		
		desc.font = string.Intern(desc.font);
		
		desc.name = string.Intern(desc.name);
		
		mVaildLanguageDesc[id] = desc;
	}

	public void AddUIPrefabWordDesc( int id, CSCUIPrefabWordDesc desc )
	{
		
		desc.content = string.Intern(desc.content);
		
		mUIPrefabWordDesc[id] = desc;
	}

	public void AddSummonUnitSDesc( int id, CSCSummonUnitSDesc desc )
	{
		mSummonUnitSDesc[id] = desc;
	}

	public void AddSkillCExtEfxDesc( int id, CSCSkillCExtEfxDesc desc )
	{
		// Same pattern as AddBuffCDesc: ext_efxs must exist, null items are skipped, and four
		// fields of each item are interned before the shared efx_prefix.
		foreach (var item in desc.ext_efxs)
		{
			if (item == null)
				continue;
			
			item.anchor = string.Intern(item.anchor);
			
			item.atk_efx = string.Intern(item.atk_efx);
			
			item.bullet_efx = string.Intern(item.bullet_efx);
			
			item.hit_efx = string.Intern(item.hit_efx);
		}
		
		desc.efx_prefix = string.Intern(desc.efx_prefix);
		
		mSkillCExtEfxDesc[id] = desc;
	}

	public void AddUnitBornStageCDesc( int id, CSCUnitBornStageCDesc desc )
	{
		mUnitBornStageCDesc[id] = desc;
	}

	public void AddSceneCDesc( int id, CSCSceneCDesc desc )
	{
		mSceneCDesc[id] = desc;
	}

	public void AddSkillLevelDesc( int id,int level, CSCSkillLevelDesc desc )
	{
        Dictionary<int, CSCSkillLevelDesc> levelDic;
        // Looks up the per-level table for this skill id and creates one when it is missing.
        // Levels are added with Dictionary.Add, so unlike the other Add methods a second
        // descriptor for the same id and level throws ArgumentException. For example, adding (101,
        // 1) twice fails on the second call, while adding (101, 2) succeeds.
        if (!mSkillLevelDescs.TryGetValue(id, out levelDic))
        {
            levelDic = new Dictionary<int, CSCSkillLevelDesc>();
        }
        levelDic.Add(level, desc);
        // Writing the table back is needed only for a newly created one; for an existing one it
        // stores the same reference again.
        mSkillLevelDescs[id] = levelDic;
	}

	public void AddSceneElementDesc( int id, CSCSceneElementDesc desc )
	{
		mSceneElementDescs[id] = desc;
	}

	public CSCUnitSDesc GetUnitSDesc( int id )
	{
        CSCUnitSDesc desc = null;
		mUnitSDescs.TryGetValue(id, out desc);
		return desc;
	}
	public CSCNPCDesc GetNPCDesc( int id )
	{
        CSCNPCDesc desc = null;
		mNPCDesc.TryGetValue(id, out desc);
		return desc;
	}

	public CSCUnitAttrDesc GetUnitAttrDesc( int id )
	{
        CSCUnitAttrDesc desc = null;
		mUnitAttrDescs.TryGetValue(id, out desc);
		return desc;
	}

	public CSCUnitCDesc GetUnitCDesc( int id )
	{
        CSCUnitCDesc desc = null;
		mUnitCDescs.TryGetValue(id, out desc);
		return desc;
	}
    /// <summary>
    /// Returns the live table, not a copy. Changes made by the caller change the stored data, and
    /// after OnGameRestart a reference taken earlier still points at the old, replaced table.
    /// </summary>
    public Dictionary<int, CSCUnitCDesc> GetAllUnitCDescs()
    {
        return mUnitCDescs;
    }
	public CSCUnitSkinCDesc GetUnitSkinCDesc( int id )
	{
        CSCUnitSkinCDesc desc = null;
		mUnitSkinCDescs.TryGetValue(id, out desc);
		return desc;
	}
    /// <summary>
    /// Same live-reference behavior as GetAllUnitCDescs.
    /// </summary>
    public Dictionary<int, CSCUnitSkinCDesc> GetAllUnitSkinCDescs()
    {
        return mUnitSkinCDescs;
    }
	public CSCSkillMapDesc GetSkillMapDesc( int id )
	{
        CSCSkillMapDesc desc = null;
		mSkillMapDesc.TryGetValue(id, out desc);
		return desc;
	}

	public CSCBuffMapDesc GetBuffMapDesc( int id )
	{
        CSCBuffMapDesc desc = null;
		mBuffMapDesc.TryGetValue(id, out desc);
		return desc;
	}

	public CSCBuffDisplayCDesc GetBuffDisplayCDesc( int id )
	{
        CSCBuffDisplayCDesc desc = null;
		mBuffDisplayCDesc.TryGetValue(id, out desc);
		return desc;
	}

	public CSCSceneDesc GetSceneDesc( int id )
	{
        CSCSceneDesc desc = null;
		mSceneDescs.TryGetValue(id, out desc);
		return desc;
	}

	public CSCPetDesc GetPetDesc( int id )
	{
        CSCPetDesc desc = null;
		mPetDesc.TryGetValue(id, out desc);
		return desc;
	}


	public CSCCommnanderSkillSDesc GetCommanderSkillSDesc( int id )
	{
        CSCCommnanderSkillSDesc desc = null;
		mCommanderSkillSDesc.TryGetValue(id, out desc);
		return desc;
	}

	public CSCSkillSDesc GetSkillSDesc( int id )
	{
        CSCSkillSDesc desc = null;
		mSkillSDescs.TryGetValue(id, out desc);
		return desc;
	}

	public CSCWeaponTypeDesc GetWeaponTypeDesc(int id)
	{
        CSCWeaponTypeDesc desc = null;
		mWeaponTypeDescs.TryGetValue(id, out desc);
		return desc;
	}

	public CSCEquipDesc GetEquipDesc(int id)
	{
        CSCEquipDesc desc = null;
		mEquipDescs.TryGetValue(id, out desc);
		return desc;
	}

	public CSCSkillCDesc GetSkillCDesc( int id )
	{
        CSCSkillCDesc desc = null;
		mSkillCDescs.TryGetValue(id, out desc);
		return desc;
	}

	public CSCAIBehaviorTreeDesc GetAIBehaviorTreeDesc( int id )
	{
        CSCAIBehaviorTreeDesc desc = null;
		mAiBehaviorDesc.TryGetValue(id, out desc);
		return desc;
	}

	public CSCSkillRandomDesc GetSkillRandomDesc( int id )
	{
        CSCSkillRandomDesc desc = null;
		mSkillRandomDesc.TryGetValue(id, out desc);
		return desc;
	}

	public CSCUnitTipsDesc GetUnitTipsDesc( int id )
	{
        CSCUnitTipsDesc desc = null;
		mUnitTipsDesc.TryGetValue(id, out desc);
		return desc;
	}

	public CSCSkillStageDesc GetSkillStageDesc( int id )
	{
        CSCSkillStageDesc desc = null;
		mSkillStageDescs.TryGetValue(id, out desc);
		return desc;
	}

	public CSCBuffSDesc GetBuffSDesc( int id )
	{
        CSCBuffSDesc desc = null;
		mBuffSDescs.TryGetValue(id, out desc);
		return desc;
	}

	public CSCBuffCDesc GetBuffCDesc( int id )
	{
		// Gives null for an unknown id, the same result as the TryGetValue form used by the other
		// getters.
		if (!mBuffCDescs.ContainsKey(id))
		{
			return null;
		}
		return mBuffCDescs[id];
	}

	public CSCUnitEffectCDesc GetUnitEffectCDesc( int id )
	{
		if (!mUnitEffectCDesc.ContainsKey(id))
		{
			return null;
		}

		return mUnitEffectCDesc[id];
	}

    public CSCUIWordTipsDesc GetUIWordTipsDesc(int id)
    {
        if(mUIWordTipsDesc.ContainsKey(id))
        {
            return mUIWordTipsDesc[id];
        }
        return null;
    }

	/// <summary>
	/// Returns the whole live table rather than one entry; callers iterate or index it themselves,
	/// and the note at GetAllUnitCDescs applies.
	/// </summary>
	public Dictionary<int, CSCStringKVMapDesc> GetStringKVMapDesc()
	{
		return mStringKVMapDesc;
	}

	public Dictionary<int, CSCVaildLanguageDesc> GetVaildLanguageDesc()
	{
		return mVaildLanguageDesc;
	}

	public CSCSummonUnitSDesc GetSummonUnitSDesc( int id )
	{
		if (!mSummonUnitSDesc.ContainsKey(id))
		{
			return null;
		}
		return mSummonUnitSDesc[id];
	}

	public CSCSkillCExtEfxDesc GetSkillCExtEfxDesc( int id )
	{
        CSCSkillCExtEfxDesc desc = null;
		mSkillCExtEfxDesc.TryGetValue(id, out desc);
		return desc;
	}

	public CSCUnitBornStageCDesc GetUnitBornStageCDesc( int id )
	{
        CSCUnitBornStageCDesc desc = null;
		mUnitBornStageCDesc.TryGetValue(id, out desc);
		return desc;
	}

	public CSCSceneCDesc GetSceneCDesc( int id )
	{
        CSCSceneCDesc desc = null;
		mSceneCDesc.TryGetValue(id, out desc);
		return desc;
	}

	public CSCSceneCDesc GetSceneCDescByName( string sceneName )
	{
        // Copies the keys into a list and checks each descriptor in turn, so the cost grows with
        // the table size. It returns the first descriptor whose high, medium or low path equals
        // sceneName by content, in dictionary enumeration order. It returns null when nothing
        // matches or the table is empty.
        List<int> ids = new List<int>(mSceneCDesc.Keys);
        for (int i=0;i<ids.Count;i++)
        {
            CSCSceneCDesc desc = mSceneCDesc[ids[i]];
            if (desc.high_path == sceneName || desc.medium_path == sceneName || desc.low_path == sceneName)
            {
                return desc;
            }
        }
		return null;
	}

	public CSCUIPrefabWordDesc GetUIPrefabWordDesc(int id)
	{
        CSCUIPrefabWordDesc desc;
        // TryGetValue sets desc to null on a miss, which supplies the null result without an
        // initializer.
        mUIPrefabWordDesc.TryGetValue(id, out desc);
		return desc;
	}

	/// 获取
	public CSCSkillLevelDesc GetSkillLevelDesc(int id, int level)
	{
        // The two kinds of miss differ. An unknown skill id yields a new, default
        // CSCSkillLevelDesc on each call. A known id with an unknown level yields null, because
        // the inner TryGetValue sets desc to null. For example, with only (101, 1) loaded, (999,
        // 1) returns a fresh object and (101, 5) returns null.
        CSCSkillLevelDesc desc;
        Dictionary<int, CSCSkillLevelDesc> levelDic;
        if(mSkillLevelDescs.TryGetValue(id, out levelDic))
        {
            levelDic.TryGetValue(level, out desc);
        }
        else
        {
            desc = new CSCSkillLevelDesc();
        }

        return desc;
	}

	public CSCSceneElementDesc GetSceneElementDesc( int id )
	{
        CSCSceneElementDesc desc;
        if (mSceneElementDescs.TryGetValue(id, out desc))
        {
            return desc;
        }
        return null;
	}

    public Dictionary<int, CSCSceneElementDesc>.Enumerator GetSceneElementDescEnumerator()
    {
        // A struct enumerator over the live table; adding a new scene element while it is in use
        // makes the next MoveNext throw InvalidOperationException.
        return mSceneElementDescs.GetEnumerator();
    }

	public bool IsLanguageDataInitFinish()
	{
		// True once at least one language entry has been added; OnGameRestart replaces the table,
		// so this reads false again until the language data is reloaded.
		return mVaildLanguageDesc.Count > 0;
	}


	public void ForceCSharpBattleLogic()
	{
		// Sets use_csharp to 1 only on unit descriptors loaded so far. Descriptors added later,
		// including those reloaded after OnGameRestart, keep the value they were loaded with, so
		// this must run after the unit data is in place.
		foreach(var kv in mUnitSDescs)
		{
			kv.Value.use_csharp = 1;
		}
	}

  public void OnGameRestart() {
    // Each listed field gets a new empty dictionary instead of being cleared, so a table reference
    // handed out earlier keeps its old contents.
    mUnitSDescs = new Dictionary<int, CSCUnitSDesc>();
    mUnitAttrDescs = new Dictionary<int, CSCUnitAttrDesc>();
    mUnitCDescs = new Dictionary<int, CSCUnitCDesc>();
    mUnitSkinCDescs = new Dictionary<int, CSCUnitSkinCDesc>();
    mSkillSDescs = new Dictionary<int, CSCSkillSDesc>();
    mSkillCDescs = new Dictionary<int, CSCSkillCDesc>();
    mSkillStageDescs = new Dictionary<int, CSCSkillStageDesc>();
    mBuffSDescs = new Dictionary<int, CSCBuffSDesc>();
    mBuffCDescs = new Dictionary<int, CSCBuffCDesc>();
    mUnitEffectCDesc = new Dictionary<int, CSCUnitEffectCDesc>();
    mUIWordTipsDesc = new Dictionary<int, CSCUIWordTipsDesc>();
    mStringKVMapDesc = new Dictionary<int, CSCStringKVMapDesc>();
    mVaildLanguageDesc = new Dictionary<int, CSCVaildLanguageDesc>();
    mSummonUnitSDesc = new Dictionary<int, CSCSummonUnitSDesc>();
    mSkillCExtEfxDesc = new Dictionary<int, CSCSkillCExtEfxDesc>();
    mUnitBornStageCDesc = new Dictionary<int, CSCUnitBornStageCDesc>();
    mAiBehaviorDesc = new Dictionary<int, CSCAIBehaviorTreeDesc>();
    mUnitTipsDesc = new Dictionary<int, CSCUnitTipsDesc>();
    mSkillRandomDesc = new Dictionary<int, CSCSkillRandomDesc>();
    mSkillMapDesc = new Dictionary<int, CSCSkillMapDesc>();
    mBuffMapDesc = new Dictionary<int, CSCBuffMapDesc>();
    mBuffDisplayCDesc = new Dictionary<int, CSCBuffDisplayCDesc>();
    mPetDesc = new Dictionary<int, CSCPetDesc>();
    mFixFunctionDesc = new Dictionary<int, CSCFixFunctionDesc>();
    mSceneCDesc = new Dictionary<int, CSCSceneCDesc>();
    mCommanderSkillSDesc = new Dictionary<int, CSCCommnanderSkillSDesc>();
    mUIPrefabWordDesc = new Dictionary<int, CSCUIPrefabWordDesc>();
    mSkillLevelDescs = new Dictionary<int, Dictionary<int, CSCSkillLevelDesc>>();
    mTestConf = new CSCTestConf();
  }
}
