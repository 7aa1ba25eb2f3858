/*
 * Plain serializable records for rows of static descriptor data: units, NPCs, skills, skill
 * stages, buffs, visual effects, scenes, map triggers, pets and localized strings. Every field is
 * public and mutable, so the code that fills a row writes the fields directly. Readers also read
 * them directly, with no validation anywhere here. Some records nest others: buff rows hold
 * CSCBuffEffectDesc and CSArmorEffectMod arrays, skill-map and buff-map rows hold target lists,
 * and trigger rows hold condition and function lists. Variable-length arrays come from InitArr,
 * which must run with the counts before elements are filled. Fixed-size arrays come from field
 * initializers.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class CSCUnitSDesc
{
    public int id;
    //战斗表现层 使用C#逻辑
    public int use_csharp;
    public double radius;
    public double block_radius;
    public int unit_type;
    public int armor_type;
    public int target_type;
    public int ai_type;
    //AI 攻击目标filter
    public int ai_target_filter;
    public int cure_limits;
    public int invisible_unit;
    public int anti_invisiblity;
    /// <summary>
    /// Both skills and skills_priorities start as six zeroed entries; assigning a new array instead
    /// of writing into these changes the length readers see.
    /// </summary>
    public int[] skills = new int[6];
    public int[] skills_priorities = new int[6];
    public int race_id;
    public int push_mbt_no;
    public int is_no_reflect_dmg;
    //是否可沾染
    public int is_dissipated;
    //游荡半径，中立怪用到
    public int wander_radius;
    public int is_passive_monster;
    public string bt_name_monster_yellow;
    public string bt_name_monster_red;
    public string bt_name_pet;
    public string bt_name_building;
    public int obstacle_type;
    public double param1;
    public double param2;
    public double param3;
    public double param4;
}

[Serializable]
public class CSCNPCDesc
{
    public int id;
    public string npc_type;
    public int res_id;
    public string name;
    public string desc;
    public int accept_task_show;
    public int finish_task_fade;
    public string def_dlog;
    public string npc_ai_tree;
    public string npc_buff;

}

[Serializable]
public class CSCCommnanderSkillSDesc
{
    public int id;
    public int outbuilding_id;
}

[Serializable]
public class CSCUnitCDesc
{
    public int id;
    public float base_speed;
    public string res_prefix;
    public int display_priority;
    public int inv_disp_type;
    public int hp_type;
    public float height;
    public float fly_height; //飞行高度
    public float scale;
    public float gravity_acceleration;  //单位受到击飞后，增速度,test弃用
    public int physics_type;//用来标记单位运行时是不是要设置运动类型 弃用
    public int move_type;//用来标记单位的运动类型，种类
    public int turn_type;
    public int function_comp; //靶场功能 有些亦可用
    public float turn_speed; //转身速度 For Gri's funcion comp
    public string respath;//buff用到的资源路径，可以为空
    public float blood_bar_apear_delay; //怪物血条显示时机
    public float bar_scale;
    public float visual_radius;
    public float move_turn_speed;   // the average turn speed
    public string hit_efx;  // the skill hit effect
    public string hit_efx_anchor;
    public float hit_efx_duration;  // the hit_efx's config duration
    public int born_type;   // the monster appear type, smart born or others
    public float hit_height;    // the damage bar pos y
    /// <summary>
    /// Stored as text, not as numbers, so whatever reads a range from it has to parse the string.
    /// </summary>
    public string addunit_con; // the units scale [0.8 - 1.2]
}

[Serializable]
public class CSCUnitSkinCDesc
{
    public int id;
    public int mapid;
    public string respath;
    public string resprefix;
    public int card;
}

[Serializable]
public class CSCAIBehaviorTreeDesc
{
    public int id;
    public int[] children;
    public int type;
    public int node_id;
    public int param1;
    public int param2;
    public int param3;
    public int param4;
    public int param5;
    public int param6;
    /// <summary>
    /// Allocates children with childrenLen zeroed entries and replaces any existing array and its
    /// contents; a length of 0 gives an empty array and a negative length throws OverflowException.
    /// </summary>
    public void InitArr(int childrenLen)
    {
        children = new int[childrenLen];
    }
}

[Serializable]
public class CSCUnitTipsDesc
{
    public int id;
    public int attack_type;
}

[Serializable]
public class CSCUnitAttrDesc
{
    public int id;
    public double acc;
    public double hp_recover;
    //单位的视野距离
    public double vision_range;
    //围绕视野距离的正方形，影响可见区域
    public double fow_radius;
    public int exit_battle_hp_recover_add;
    public int rune_effectable;
    public int target_type_tendency;//怪物索敌类型倾向
    public int target_team_tendency;//怪物索敌阵营倾向
    public int out_range_threat_dec;//移动距离越长，仇恨减少值
    public int be_select_max;
    public int massacre_tendency;//屠杀倾向（优先攻击高攻，低防，低血单位）
    public int effective_tendency;//攻击有效率倾向
    public int reject_select_same_target;//规避选择同一个攻击目标
    public double reject_select_same_target_radius;//规避的范围 目标被此单位锁定
    public int target_type_hatred;//索敌单位切换（转换至仇恨值最高的目标）
    public int target_type_hatred_ratio;
    public double target_type_threat;//怪物默认仇恨
    public double target_threat_dec;//不能攻击目标降低仇恨值
    public double pet_follow_distance;//宠物可跟随的最大距离
}

[Serializable]
public class CSCSkillSDesc
{
    public int id;
    /// <summary>
    /// Skill rule record; timings such as cooldown, attacktime and the combo window are double
    /// here, while the visual timings in CSCSkillCDesc are float.
    /// </summary>
    public double cooldown;
    public double range;
    public double attacktime;
    public int trigger_event;
    public int damage_type;
    public int targeting_method;
    public int targeting_method_param1;
    public int targeting_method_param2;
    public int targeting_method_param3;
    public int targeting_method_param4;
    public int target_filter;
    public int target_filter2;
    public int dmg_range_type;
    public int is_manual_skill;
    public double mp_cost;
    public int target_filter_and;
    public int skilltype;
    public double enter_battle_cooldown;
    public int trigger_count_limit;
    public double target_reject_radius;
    public int open_with_unit_level;
    public int not_break_other_skill;
    public int calc_skill_range;
    public double combo_window_start;
    public double combo_window_stop;
    public double stiffness_time;
    public double guide_skill_break_min_time;
    public double hatrid_val_add;
    public double hatrid_val_callback;
}

[Serializable]
public class CSCSkillCDesc
{
    public int id;
    public int skillClass;
    public string atkAnim1;

    public string atkEfx1;
    public float atkEfx1Delay; //in seconds

    public string bulletEfx;

    public string hitEfx1;
    public float hitDelay; //in seconds

    public string hit_efx1_anchor;
    public float atk_efx1_duration;
    public float hit_efx1_duration;
    public int atk_efx1_follow_anchor;
    public int atk_efx1_inherit_rot;
    public int hit_efx1_follow_anchor;
    public int hit_efx1_inherit_rot;
    public int atk_efx1_lookat_target;    //The att_efx lookat the last target pos
    /// <summary>
    /// ints, floats and strings are fixed slots of two, three and four entries; strings starts as
    /// four nulls and the numeric slots as zeros.
    /// </summary>
    public int[] ints = new int[2];
    public float[] floats = new float[3];
    public int is_influence_by_effect_quality;
    public string[] strings = new string[4];
    public double camera_smoth_damping;
    public double camera_smoth_forward_distance;
}

	[Serializable]
	public class CSArmorEffectMod
    {
		public int t;
		public int v;
    }

	[Serializable]
	public class CSCEquipDesc
    {
		public int id;
		public string prefab_path;
		public string prefab2_path;
		public int weapon_type;
    }

[Serializable]
public class CSCSkillStageDesc
{
    public int id;
    public int target_filter;
    public double hit_interval;
    public double prepare_time;
    public int hit_count;
    public int target_count;
    public int stage_type;
    public int stage_param1;
    public int stage_param2;
    public int targeting_method;
    public int targeting_method_param1;
    public int targeting_method_param2;
    public int targeting_method_param3;
    public int range_type;
    public double range_param1;
    public double range_param2;
    public double range_param3;
    public double range_param4;
    public int dmg_range_type;
    public int effect_num;
    public int effect_param1;
    public int effect_param2;
    public int effect_param3;
    public int effect_param4;
    public int effect_param5;
    public int effect_param6;
    public int effect_param7;
    public int effect_param8;
    public CSArmorEffectMod[] armor_eff_mods;
    public int target_filter_and;
    public int targeting_method_param4;
    public int target_filter2;
    public int effect_type;
    public string bt_name;
    /// <summary>
    /// Creates armor_eff_mods with effModsCount null references; each element must be created with
    /// new CSArmorEffectMod before its fields are written, or the write throws
    /// NullReferenceException.
    /// </summary>
    public void InitArr(int effModsCount)
    {
        armor_eff_mods = new CSArmorEffectMod[effModsCount];
    }
}

[Serializable]
public class CSCBuffEffectDesc
{
    public int parentBuffID;
    public int parentIdx;
    public int type;
    public int param1;
    public int param2;
    public int param3;
    public int param4;
    public int param5;
    public int param6;
    public int param7;
    public int param8;
    public int trigger;
    public int target_filter;
    public int times;
    public string bt_name;
}

[Serializable]
public class CSCBuffSDesc
{
    public int id;
    public double duration;
    public double delay;
    public double interval;
    public int target_base;
    public int target_filter;
    public int range_type;
    public double range_param1;
    public double range_param2;
    public double range_param3;
    public double range_param4;
    public int max_layer;
    public CSCBuffEffectDesc[] effects;
    public int target_count;
    public CSArmorEffectMod[] armor_eff_mods;
    public int damage_type;
    public int dmg_range_type;
    public int can_clear;
    public int target_filter_and;
    public int target_filter2;
    //是否可沾染
    public int is_dissipated;
    /// <summary>
    /// Allocates both arrays in one call, each with its own count; elements start null, and a
    /// second call discards entries already loaded. Example: InitArr(3, 0) gives three null effect
    /// slots and an empty armor_eff_mods.
    /// </summary>
    public void InitArr(int effectCount, int armorModCount)
    {
        effects = new CSCBuffEffectDesc[effectCount];
        armor_eff_mods = new CSArmorEffectMod[armorModCount];
    }
}

[Serializable]
public class CSCBuffCEfxDesc
{
    public string anchor;
    public float delay;
    public string prefab_name;
    public int inherit_rot;
    public int not_follow_anchor;
    public int ui_efx;
    public int is_hit_efx;
}

[Serializable]
public class CSCBuffCDesc
{
    public int id;
    /// <summary>
    /// efxs holds two null slots; each CSCBuffCEfxDesc must be created before its fields are used.
    /// </summary>
    public CSCBuffCEfxDesc[] efxs = new CSCBuffCEfxDesc[2];
    public float scale;
    public int disp_type;
    public int disp_param1;
    public int is_scale_with_parent;
    public int is_influence_by_effect_quality;
}

[Serializable]
public class CSCUnitEffectCDesc
{
    public int id;
    public string name;
    public string uefxclass;
    public float uefx_delay;
    public float uefx_duration;
    public string efx1;
    public string efx1_anchor;
    public int efx1_follow_anchor;
    public int death_reason;
    public string anim_name;
    public int efx1_inherit_rot;
    public string efx2;
    public string efx2_anchor;
    public int efx2_follow_anchor;
    public int efx2_inherit_rot;
    public float efx1_duration;
    public float efx2_duration;
    public string efx3;
    public string efx3_anchor;
    public string efx1_attach_value;
    public string efx2_attach_value;
    public string efx3_attach_value;
    public int is_influence_by_effect_quality;
}

[Serializable]
public class CSCUIWordTipsDesc
{
    public int id;
    public string content;
    public float offset_x;
    public float offset_y;
    public float delay_time;
    public int follow_mouse;
    public int disable;
}

[Serializable]
public class CSCStringKVMapDesc
{
    public int id;
    public string key;
    public string index;
    public string en_th;
    public string fr_fr;
    public string de_de;
    public string ja_jp;
    public string ko_kr;
    public string ru_ru;
    public string zh_tw;
    public string pt_pt;
}

[Serializable]
public class CSCVaildLanguageDesc
{
    public int id;
    public string name;
    public string font;
    public int order;
}

[Serializable]
public class CSCSummonUnitSDesc
{
    public int id;
    public double life_time;
    public float born_delay;
}

[Serializable]
public class CSCExtEfxOne
{
    public string bullet_efx;
    public string atk_efx;
    public string hit_efx;
    public string anchor;
    public int is_curve;
}

[Serializable]
public class CSCSkillCExtEfxDesc
{
    public int id;
    public string efx_prefix;
    /// <summary>
    /// ext_efxs always has twelve slots, all null at first; ext_efxs_count is a separate field, and
    /// nothing here keeps it in step with how many slots are filled.
    /// </summary>
    public CSCExtEfxOne[] ext_efxs = new CSCExtEfxOne[12];
    public int ext_efxs_count;
    public int random_type;
}

[Serializable]
public class CSCFixFunctionDesc
{
    public int id;
    public int type;
    public int param1;
    public int param2;
    public float param3;
    public float param4;
    public float param5;
    public float param6;
}

[Serializable]
public class CSCUnitBornStageCDesc
{
    public int id;
    public float duration;
}

[Serializable]
public class CSCSkillRandomInfo
{
    public int id;
    public int percent;
}

[Serializable]
public class CSCSkillRandomDesc
{
    public int id;
    public float duration;
    /// <summary>
    /// skills is null until a list is assigned.
    /// </summary>
    public List<CSCSkillRandomInfo> skills;
}

[Serializable]
public class CSCSkillMapTargetSkill
{
    public int type;     //0:default skill; 1:title skill
    public int target_skill;
    public int param1;
    public int param2;
}

[Serializable]
public class CSCSkillMapDesc
{
    public int id;
    public CSCSkillMapTargetSkill[] target_skills;
    /// <summary>
    /// Creates target_skills with count null entries; each one must be created before it is filled.
    /// </summary>
    public void InitArr(int count)
    {
        target_skills = new CSCSkillMapTargetSkill[count];
    }
}

[Serializable]
public class CSCWeaponTypeDesc
{
    /// <summary>
    /// Nested enum with one named value, GUN_DOWN = 1; the int fields of this class are not typed
    /// with it, so a comparison needs a cast.
    /// </summary>
    public enum eType
    {
        GUN_DOWN = 1,
    }

    public int id;
    public int normal_attack;
    public int ultimate_skill;
    public string animator;
    public int weapon_filter;
}

[Serializable]
public class CSCBuffMapTargetBuff
{
    public int type;  //0:default buff; 1:title skill
    public int target_buff;
    public int param1;
    public int param2;
}

[Serializable]
public class CSCBuffMapDesc
{
    public int id;
    public CSCBuffMapTargetBuff[] target_buffs;
    /// <summary>
    /// Creates target_buffs with targetbuffCount null entries, replacing any earlier array.
    /// </summary>
    public void InitArr(int targetbuffCount)
    {
        target_buffs = new CSCBuffMapTargetBuff[targetbuffCount];
    }
}

[Serializable]
public class CSCMapTriggerCond
{
    /// <summary>
    /// The int1..int4 and float1..float4 slots are generic arguments; in spite of their names, the
    /// float slots are double.
    /// </summary>
    public WELRODEX.MAP_TRIGGER_COND cond;
    public int int1;
    public int int2;
    public int int3;
    public int int4;
    public double float1;
    public double float2;
    public double float3;
    public double float4;
}

[Serializable]
public class CSCMapTriggerFunc
{
    public WELRODEX.MAP_TRIGGER_FUNC func_type;
    public int int1;
    public int int2;
    public int int3;
    public int int4;
    public double float1;
    public double float2;
    public double float3;
    public double float4;

}

[Serializable]
public class CSCMapTriggerDesc
{
    public int id;
    public int scene_id;
    public WELRODEX.MAP_AREA_TYPE area_type;
    public float area_type_param1;
    public float area_type_param2;
    public float area_type_param3;
    public int parent_trigger;
    public float x;
    public float y;
    public WELRODEX.MAP_TRIGGER_COND_LOGIC_TYPE cond_logic_type;
    public CSCMapTriggerCond[] trigger_cond;
    public CSCMapTriggerFunc[] trigger_func;
    /// <summary>
    /// Allocates the condition and function arrays with separate counts; both start with null
    /// elements, and a second call discards entries already loaded.
    /// </summary>
    public void InitArr(int triggerCondCount, int triggerFuncCount)
    {
        trigger_cond = new CSCMapTriggerCond[triggerCondCount];
        trigger_func = new CSCMapTriggerFunc[triggerFuncCount];
    }
};

[Serializable]
public class CSCBuffDisplayCDesc
{
    public int id;
    public int id_new;
}

[Serializable]
public class CSCSceneCDesc
{
    public int id;
    public string high_path;
    public string medium_path;
    public string low_path;
    public string baked_unit_ambient;
    public float fake_shadow_angle;
    public float fake_shadow_offset_x;
    public float fake_shadow_offset_y;
    public float fake_shadow_length;
    public string fake_shadow_mat;
    public string planar_shadow_color;
}

[Serializable]
public class CSCTestConf
{
    /// <summary>
    /// outbuilding_pos has six slots and unitBornPoses has two; the unitBornPos1x..2y doubles are
    /// separate fields, and nothing here keeps them equal to the unitBornPoses entries.
    /// </summary>
    public WELRODEX.CSPoint2D[] outbuilding_pos = new WELRODEX.CSPoint2D[6];
    public WELRODEX.CSPoint2D[] unitBornPoses = new WELRODEX.CSPoint2D[2];
    public double unitBornPos1x; // use for battle 
    public double unitBornPos1y; // use for battle 
    public double unitBornPos2x; // use for battle 
    public double unitBornPos2y; // use for battle 
    public double default_skill_tolerant;
    public double navMinDist;
    public double navMinTransferDist;
}

[Serializable]
public class CSCNeutralUnitDesc
{
    public int id;
    public int mapid;
    public int order;
    public int resid;
    public double pos_x;
    public double pos_y;
    public int wave;
    public int gold;
    public int mine;
    public double kill_per;
    public double drop_per;
    public double rotate_x;
    public double rotate_y;
    public double rotate_z;
}

[Serializable]
public class CSCItemOne
{
    public int id;
    public int num;
}

[Serializable]
public class CSCBornAttr
{
    public int hp;
    public int atk;
    public int hp_kind;
    public int atk_kind;
    public int spd;
}

[Serializable]
public class CSCPetDesc
{
    public string name;
    public int race;
    public string icon;
    public int stars;
    public int clone_num;
    public int upgrade_xp;
    public int mutate_xp;
    public int mutate_pet;
    public CSCItemOne revive_cost;
    public CSCBornAttr born_attr;
}

[Serializable]
public class CSCUIPrefabWordDesc
{
    public int id;
    public string content;
}

[Serializable]
public class CSCSkillLevelDesc
{
    public int id;
    public int level;
    public int skill_id;
}

[Serializable]
public class CSCSceneDesc
{
    public int id;
    public int scene_type;
    public int monster_active_distance;
}

[Serializable]
public class CSCSceneElementDesc
{
    public int id;
    public int ele_type;
    /// <summary>
    /// scene_id, res_id and open_cost_time are UInt32 while id is int, so comparisons with other
    /// records' int ids need a conversion, and values above int.MaxValue do not fit an int.
    /// </summary>
    public UInt32 scene_id;
    public int x;
    public int y;
    public int z;
    public string name;
    public UInt32 res_id;
    public UInt32 open_cost_time;
}
