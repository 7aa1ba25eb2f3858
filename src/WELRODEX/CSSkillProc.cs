/*
 * Dispatches skill stage hits to effect handlers. A static table, filled once by the static
 * constructor, maps each effect type id to a single shared handler instance. Hit reads the stage's
 * effect_type, looks the handler up and calls its ApplyBySkill; GetSkillEffect exposes the same
 * lookup so other callers can reach a handler directly. Unknown effect types and null targets are
 * ignored rather than reported.
 */
namespace WELRODEX {
    using System.Collections.Generic;

    public class CSSkillProc
    {
        /// <summary>
        /// Keyed by the integer value of eCSSkillEffect; each handler instance is shared by every
        /// unit and every hit that uses its type, so handlers must not keep per-call state in
        /// fields.
        /// </summary>
        protected static Dictionary<int,CSSkillEffectBase> skillEffects;

        /// <summary>
        /// Runs once before the first use of CSSkillProc. Dictionary.Add throws on a duplicate key,
        /// so two enum members sharing a value would make this initializer fail and leave the whole
        /// class unusable.
        /// </summary>
        static CSSkillProc()
        {
            skillEffects = new Dictionary<int,CSSkillEffectBase>();

            // Several effect types may share a handler class: Normal_Damage, Split_Damage and
            // Split_Damage_2 each get their own CSSkillEffectNormalDamage instance, and the
            // handler tells them apart only through the stage description it receives.
            skillEffects.Add((int)eCSSkillEffect.Normal_Damage, new CSSkillEffectNormalDamage());
            skillEffects.Add((int)eCSSkillEffect.Attribute_Change, new CSSkillEffectAttrAdd());
            skillEffects.Add((int)eCSSkillEffect.Buff_Trigger, new CSSkillEffectBuffTrigger());
            skillEffects.Add((int)eCSSkillEffect.Recover_Attr, new CSSkillEffectRecoverAttr());
            skillEffects.Add((int)eCSSkillEffect.Buff_Remove, new CSSkillEffectBuffRemove());
            skillEffects.Add((int)eCSSkillEffect.Siege_mode, new CSSkillEffectSiegeMode());
            skillEffects.Add((int)eCSSkillEffect.Shield_add, new CSSkillEffectShieldAdd());
            skillEffects.Add((int)eCSSkillEffect.Move, new CSSkillEffectMove());
            skillEffects.Add((int)eCSSkillEffect.Spell_Field, new CSSkillEffectSpellField());
            skillEffects.Add((int)eCSSkillEffect.Split_Damage, new CSSkillEffectNormalDamage());
            skillEffects.Add((int)eCSSkillEffect.Summon_Unit, new CSSkillEffectSummonUnit());
            skillEffects.Add((int)eCSSkillEffect.Simple_State, new CSSkillEffectSimpleState());
            skillEffects.Add((int)eCSSkillEffect.Skill_Mapping_Trigger, new CSSkillEffectSkillMappingTrigger());
            skillEffects.Add((int)eCSSkillEffect.Skill_Mapping_Remove, new CSSkillEffectSkillMappingRemove());
            skillEffects.Add((int)eCSSkillEffect.Disapear, new CSSkillEffectDisapear());
            skillEffects.Add((int)eCSSkillEffect.Special_State, new CSSkillEffectSpecialState());
            skillEffects.Add((int)eCSSkillEffect.Anti_Invisible_Area, new CSAddAntiInvisibleArea());
            skillEffects.Add((int)eCSSkillEffect.Summon_Destory, new CSSkillEffectSummonDestory());
            skillEffects.Add((int)eCSSkillEffect.Rally_Begin, new CSSkillEffectRallyBegin());
            skillEffects.Add((int)eCSSkillEffect.Rally_CheckEnd, new CSSkillEffectRallyCheckEnd());
            skillEffects.Add((int)eCSSkillEffect.Remove_Simple_State, new CSSkillEffectRemoveSimpleState());
            skillEffects.Add((int)eCSSkillEffect.Disapear_To_Enemy, new CSSkillEffectDisapearToEnemy());
            skillEffects.Add((int)eCSSkillEffect.Sucide, new CSSkillEffectSucide());
            skillEffects.Add((int)eCSSkillEffect.Save_attr, new CSSkillEffectSaveAttr());
            skillEffects.Add((int)eCSSkillEffect.Buff_Clear, new CSSkillEffectBuffClear());
            skillEffects.Add((int)eCSSkillEffect.Taunt_Bullet, new CSSkillEffectTauntBullet());
            skillEffects.Add((int)eCSSkillEffect.Link_Unit, new CSSkillEffectLinkUnit());
            skillEffects.Add((int)eCSSkillEffect.Add_Drop_Mine, new CSSkillEffectAddDropMine());
            skillEffects.Add((int)eCSSkillEffect.AcidRain_Area, new CSSkillEffectAcidRainArea());
            skillEffects.Add((int)eCSSkillEffect.MineCollector_Area, new CSSkillEffectMineCollectorArea());
            skillEffects.Add((int)eCSSkillEffect.Refresh_AI, new CSSkillEffectRefreshAI());
            skillEffects.Add((int)eCSSkillEffect.Command_Skill_Stage, new CSSkillEffectCommandSkillStage());
            skillEffects.Add((int)eCSSkillEffect.Command_Skill_Proc, new CSSkillEffectCommandSkillProc());
            skillEffects.Add((int)eCSSkillEffect.DestroySpellField, new CSSkillEffectDestroySpellField());
            skillEffects.Add((int)eCSSkillEffect.ReselectMultTargets, new CSSkillEffectReselectMultTargets());
            skillEffects.Add((int)eCSSkillEffect.RecoverAttrByTargetsCount, new CSSkillEffectRecoverAttrByTargetsCount());
            skillEffects.Add((int)eCSSkillEffect.ModifySkillProperty, new CSSkillEffectModifySkillProperty());
            skillEffects.Add((int)eCSSkillEffect.Cure, new CSSkillEffectCure());
            skillEffects.Add((int)eCSSkillEffect.InvincibleArea, new CSSkillEffectInvincibleArea());
            skillEffects.Add((int)eCSSkillEffect.Replace_AI, new CSSkillEffectReplaceAI());
            skillEffects.Add((int)eCSSkillEffect.Summon_Neutral_Unit, new CSSkillEffectSummonNeutralUnit());
            skillEffects.Add((int)eCSSkillEffect.Summon_Unit_To_Killer, new CSSkillEffectSummonUnitToKiller());
            skillEffects.Add((int)eCSSkillEffect.Set_Scale, new CSSkillEffectSetScale());
            skillEffects.Add((int)eCSSkillEffect.Move_To_Caster, new CSSkillEffectMoveToCaster());
            skillEffects.Add((int)eCSSkillEffect.Split_Damage_2, new CSSkillEffectNormalDamage());
            skillEffects.Add((int)eCSSkillEffect.Stabbed, new CSSkillEffectStabbed());
            skillEffects.Add((int)eCSSkillEffect.HP_Absorb, new CSSkillEffectHPAbsorb());
            skillEffects.Add((int)eCSSkillEffect.Show_or_Hide_U3dObj, new CSSkillEffectSetU3dObjVisible());
            skillEffects.Add((int)eCSSkillEffect.Fake_Dead, new CSSkillEffectFakeDead());
            skillEffects.Add((int)eCSSkillEffect.Set_AI_Target, new CSSkillEffectSetAITarget());
            skillEffects.Add((int)eCSSkillEffect.Move_To_Base, new CSSkillMoveToBase());
            skillEffects.Add((int)eCSSkillEffect.Reset_Scale, new CSSkillEffectResetScale());
            skillEffects.Add((int)eCSSkillEffect.Dead_FlyBall, new CSSkillEffectDeadFlyBall());
            skillEffects.Add((int)eCSSkillEffect.CSSkillEffectSetMoveToPos, new CSSkillEffectSetMoveToPos());
            skillEffects.Add((int)eCSSkillEffect.CSSkillEffectMoveAndStop, new CSSkillEffectMoveAndStop());
            skillEffects.Add((int)eCSSkillEffect.CSSkillEffectKillSelfSummonUnit, new CSSkillEffectKillSelfSummonUnit());
            skillEffects.Add((int)eCSSkillEffect.CSSkillEffectBreakAllSkill, new CSSkillEffectBreakAllSkill());
            skillEffects.Add((int)eCSSkillEffect.CSSkillEffectSummonUnit2, new CSSkillEffectSummonUnit2());
            skillEffects.Add((int)eCSSkillEffect.CSSkillEffectChangeInvisibility, new CSSkillEffectChangeInvisibility());
            skillEffects.Add((int)eCSSkillEffect.CSSkillJumpUp, new CSSkillEffectJumpUp());
            skillEffects.Add((int)eCSSkillEffect.CSSkillEffectChangeProperty, new CSSkillEffectChangeProperty());
            skillEffects.Add((int)eCSSkillEffect.Rotate, new CSSkillEffectRotate());
            skillEffects.Add((int)eCSSkillEffect.MoveToTarget, new CSSkillEffectSetBornPos());
            skillEffects.Add((int)eCSSkillEffect.ChangeArmorType, new CSSkillEffectSetArmorType());
            skillEffects.Add((int)eCSSkillEffect.TowerCastSkill, new CSSkillEffectTowerCastSkill());
            skillEffects.Add((int)eCSSkillEffect.TowerAddBuff, new CSSkillEffectTowerAddBuff());
            skillEffects.Add((int)eCSSkillEffect.BreakOtherSkill, new CSSkillEffectBreakOtherSkill());
            skillEffects.Add((int)eCSSkillEffect.TowerRemoveBuff, new CSSkillEffectTowerRemoveBuff());
            skillEffects.Add((int)eCSSkillEffect.HideHealthbar, new CSSkillEffectHideHealthBar());
            skillEffects.Add((int)eCSSkillEffect.Spwn_Spawn_Unit_immediat, new CSSkillEffectSpwnSpawnUnitImmediat());
            skillEffects.Add((int)eCSSkillEffect.Teleport, new CSSkillEffectTeleport());
            // MineGiven is registered here, but its handler overrides only the buff path, so
            // reaching it through Hit falls back to the base class error log.
            skillEffects.Add((int)eCSSkillEffect.MineGiven, new CSSkillEffectMineGiven());
            skillEffects.Add((int)eCSSkillEffect.SetKillerPlayerState, new CSSkillEffectSetKillerPlayerState());
            skillEffects.Add((int)eCSSkillEffect.SetKillerTeamPlayerState, new CSSkillEffectSetKillerTeamPlayerState());
            skillEffects.Add((int)eCSSkillEffect.SetInvisibleMatIndex, new CSSkillEffectSetInvisibleMatIndex());
            skillEffects.Add((int)eCSSkillEffect.DeleteSummonUnit, new CSSkillEffectDeleteSummonUnit());
			skillEffects.Add((int)eCSSkillEffect.BulletCost, new CSSkillEffectBulletCost());
        }

        public CSSkillProc()
        {
        }

        /// <summary>
        /// Returns null for an effect type that has no registered handler, because TryGetValue
        /// leaves the out value at its default; callers must check for null before use.
        /// </summary>
        public static CSSkillEffectBase GetSkillEffect(int seType)
        {
            CSSkillEffectBase skillEffect = null;
            skillEffects.TryGetValue(seType, out skillEffect);

            return skillEffect;
        }

        /// <summary>
        /// Entry point for one skill stage landing on one target; the attacker becomes the
        /// handler's caster argument unchanged.
        /// </summary>
        public static void Hit(SkillInstParam skillInst, 
                               CSBattleUnit atker,
                               CSBattleUnit targetObj,
                               CSCSkillStageDesc stageDesc,
                               CSPoint2D targetPos)
        {
            int seType = stageDesc.effect_type;
            // A null target ends the hit before any lookup, so handlers can rely on a non-null
            // target when called through here.
            if (targetObj == null) {
                return;
            }

            CSSkillEffectBase skillEffect = null;
            skillEffects.TryGetValue(seType, out skillEffect);
        
            // An unregistered effect type is dropped silently, unlike a registered handler missing
            // its ApplyBySkill override, which logs an error from the base class.
            if (skillEffect != null) {
                skillEffect.ApplyBySkill(skillInst, atker, targetObj, targetPos, stageDesc);
            }
        
        }
    }
}
