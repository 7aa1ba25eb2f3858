/*
 * Keeps one buff instance per buff ID for the owning unit. AddBuff creates or reuses the instance,
 * starts it and reports it to Lua, while ManualUpdate advances every instance each frame. All
 * paths funnel through CheckEnded, which drops an instance once it goes inactive and sends the Lua
 * removal events. Links for buffs that end when the caster's skill is broken are stored on the
 * caster's controller, and OnMessage consumes them when that skill ends or breaks. OnDestroy
 * empties both collections.
 */
using System.Collections.Generic;

namespace WELRODEX
{
    /// <summary>
    /// 单位身上的buff：每个buffID一个CSBUCBuffInst，叠层、计时、结束，并同步到Lua的当前buff数组和事件队列
    /// </summary>
    public class CSBuffCtrl : CSBUCBase
    {
        // 施法者技能被打断时要移除的buff（记在施法者身上）
        private class SkillBreakLink
        {
            /// <summary>
            /// This is the controller of the buffed unit, which may be another unit than the one
            /// holding the link.
            /// </summary>
            public CSBuffCtrl target;
            public int buffID;
            public int skillID;
        }

        /// <summary>
        /// Keyed by buff ID, so adding an ID that is already present reuses its instance through
        /// Begin instead of creating a second one.
        /// </summary>
        private Dictionary<int, CSBUCBuffInst> mBuffs = new Dictionary<int, CSBUCBuffInst>();
        /// <summary>
        /// Every link here was created by a buff whose caster is this controller's owner.
        /// </summary>
        private List<SkillBreakLink> mSkillBreakLinks = new List<SkillBreakLink>();

        public int AddBuff(int buffID, double time, CSBattleObj caster, int casterNetID, int skillID, int layer, int removeOnCasterDead = 0, int removeOnSkillBreak = 0)
        {
            // With no caster object given, the caster is looked up by net ID, and an unknown ID
            // returns -1 without adding anything.
            if (caster == null)
            {
                caster = owner.mgr.GetUnitByID(casterNetID);
                if (caster == null)
                {
                    return -1;
                }
            }

            CSBUCBuffInst inst;
            bool isNew = !mBuffs.TryGetValue(buffID, out inst);
            if (isNew)
            {
                inst = new CSBUCBuffInst(this);
                inst.NewID(owner.mgr.BattleIDAlloc.AllocSkillInstIdx());
                mBuffs.Add(buffID, inst);
            }

            // When the caster is a spell field, its owner unit becomes the root caster. Other
            // non-unit casters leave rootCaster null, so Lua gets casterNetID and resID 0.
            CSBattleUnit rootCaster = caster as CSBattleUnit;
            if (rootCaster == null && caster is CSSpellfield)
            {
                rootCaster = (caster as CSSpellfield).owner;
            }
            inst.Begin(buffID, caster, owner, time, rootCaster, skillID, layer, removeOnCasterDead);
            // A new instance that Begin left inactive is dropped without Lua events, since none
            // were sent for it yet. An existing one falls through to CheckEnded, which removes it
            // and notifies Lua.
            if (isNew && !inst.IsActive())
            {
                mBuffs.Remove(buffID);
                return -1;
            }
            if (!CheckEnded(inst))
            {
                return -1;
            }

            // The add events go only on first creation; a repeated add of the same ID just updates
            // the layer below.
            if (isNew)
            {
                owner.EventQueue.LuaCSEID_BUFF_OP_ADD(buffID, inst.GetID(), inst.GetBuffLeftTime(), skillID,
                    rootCaster != null ? rootCaster.netID : casterNetID, rootCaster != null ? rootCaster.resID : 0, inst.GetPlayerIdx());
                owner.EventQueue.LuaBuffAdd();
            }
            owner.LuaData.ModifyBuffLayer(buffID, inst.GetLayer());

            // Every call with removeOnSkillBreak appends a link, repeated adds included. OnMessage
            // later removes every link matching the skill ID, so duplicates do not pile up past
            // that skill.
            if (removeOnSkillBreak > 0 && caster.BuffCtrl != null)
            {
                SkillBreakLink link = new SkillBreakLink();
                link.target = this;
                link.buffID = buffID;
                link.skillID = skillID;
                caster.BuffCtrl.mSkillBreakLinks.Add(link);
            }
            // Success returns the instance ID from the battle allocator; every failure path above
            // returns -1.
            return inst.GetID();
        }

        // spellFieldID > 0 时施法者是该法术场，否则是 casterNetID 的单位
        public void AddBuffLua(int buffID, double time, int casterNetID, int skillID, int layer, int removeOnCasterDead, int removeOnSkillBreak, int spellFieldID)
        {
            CSBattleObj caster = null;
            if (spellFieldID > 0)
            {
                // If this yields null, AddBuff falls back to looking up casterNetID.
                caster = owner.mgr.SpellFieldMgr.GetSpellField(spellFieldID);
            }
            AddBuff(buffID, time, caster, casterNetID, skillID, layer, removeOnCasterDead, removeOnSkillBreak);
        }

        public void RemoveBuff(int buffID, int layer)
        {
            CSBUCBuffInst inst;
            if (mBuffs.TryGetValue(buffID, out inst))
            {
                inst.Remove(layer);
                // Lua's layer count is only updated while the buff survives; once it has ended,
                // CheckEnded has already removed its Lua entry.
                if (CheckEnded(inst))
                {
                    owner.LuaData.ModifyBuffLayer(buffID, inst.GetLayer());
                }
            }
        }

        public void RemoveBuffImmediately(int buffID)
        {
            CSBUCBuffInst inst;
            if (mBuffs.TryGetValue(buffID, out inst))
            {
                // The instance is ended outright, and CheckEnded then removes it and sends the Lua
                // removal events.
                inst.End(0);
                CheckEnded(inst);
            }
        }

        // 驱散：只清除 can_clear 的buff
        public void ClearBuff()
        {
            // 效果可能在遍历中增删buff，遍历副本
            List<CSBUCBuffInst> list = new List<CSBUCBuffInst>(mBuffs.Values);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].IsActive() && list[i].GetBuffSDesc().can_clear > 0)
                {
                    list[i].End(0);
                    CheckEnded(list[i]);
                }
            }
        }

        // 剩余时间为负的buff是永久的，保留
        public void ClearNoForerverBuff()
        {
            // 效果可能在遍历中增删buff，遍历副本
            List<CSBUCBuffInst> list = new List<CSBUCBuffInst>(mBuffs.Values);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].GetBuffLeftTime() >= 0)
                {
                    list[i].End(0);
                    CheckEnded(list[i]);
                }
            }
        }

        public bool HasBuff(int buffID)
        {
            CSBUCBuffInst inst;
            // An instance still in the map but inactive counts as absent, here and in
            // GetBuffLayer, which then returns 0.
            return mBuffs.TryGetValue(buffID, out inst) && inst.IsActive();
        }

        public int GetBuffLayer(int buffID)
        {
            CSBUCBuffInst inst;
            if (mBuffs.TryGetValue(buffID, out inst) && inst.IsActive())
            {
                return inst.GetLayer();
            }
            return 0;
        }

        public void ManualUpdate(double deltaTime)
        {
            // 效果可能在遍历中增删buff，遍历副本
            List<CSBUCBuffInst> list = new List<CSBUCBuffInst>(mBuffs.Values);
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Update(deltaTime);
                // Checking right after Update removes a buff in the same frame it expires.
                CheckEnded(list[i]);
            }
        }

        public void OnDestroy()
        {
            // Clears state without sending removal events to Lua or touching links held by other
            // casters that point at this controller.
            mBuffs.Clear();
            mSkillBreakLinks.Clear();
        }

        // 技能被打断时移除它加的这类buff；技能结束（打断后也会结束）时不再跟踪
        internal override void OnMessage(int msg, object param)
        {
            int skillID;
            if (msg == CSConst.CSBUMSG_SKILL_BREAK)
            {
                skillID = (param as CSBUCMsgParamSkillBreak).skillID;
            }
            else if (msg == CSConst.CSBUMSG_ATTACK_END && param is CSBUCMsgAttackBegin)
            {
                skillID = (param as CSBUCMsgAttackBegin).skillID;
            }
            else
            {
                return;
            }
            // Walks backwards so that RemoveAt does not shift entries not yet visited.
            for (int i = mSkillBreakLinks.Count - 1; i >= 0; i--)
            {
                SkillBreakLink link = mSkillBreakLinks[i];
                if (link.skillID == skillID)
                {
                    mSkillBreakLinks.RemoveAt(i);
                    // Both messages drop the matching links, but only a skill break also removes
                    // the buffs; a normal attack end just stops tracking them.
                    if (msg == CSConst.CSBUMSG_SKILL_BREAK)
                    {
                        link.target.RemoveBuffImmediately(link.buffID);
                    }
                }
            }
        }

        // buff已结束时从表中移除并通知Lua；返回buff是否还在
        private bool CheckEnded(CSBUCBuffInst inst)
        {
            if (inst.IsActive())
            {
                return true;
            }
            int buffID = inst.GetBuffID();
            CSBUCBuffInst cur;
            // The identity check means an instance removed earlier, or replaced by a newer one
            // under the same ID, is left alone. Repeated calls on one ended instance therefore
            // notify Lua only once.
            if (mBuffs.TryGetValue(buffID, out cur) && cur == inst)
            {
                mBuffs.Remove(buffID);
                owner.LuaData.RemoveBuff(buffID);
                owner.EventQueue.LuaCSEID_BUFF_OP_REMOVE(buffID, inst.GetID());
                owner.EventQueue.LuaBuffRemove(buffID, inst.GetID());
            }
            return false;
        }
    }
}
