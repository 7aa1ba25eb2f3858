/*
 * Lets a battle unit create spell fields, forward summon requests, and remove its own spell fields
 * when it dies. Spell fields are built here, registered with the manager's SpellFieldMgr, and then
 * announced on the owner's event queue; unit summons and destroys are only forwarded to that queue
 * as Lua events. Ids of fields created with removeOnUnitDead stay in spellFields until UNIT_DIE
 * removes them all and sets hasDestroyed. After that, no further field of that kind is created.
 * Update drops summon units from managedSummonUnits once they carry the die state.
 */
using System.Collections.Generic;

namespace WELRODEX
{
    public class CSBUCSummonCtrl : CSBUCBase
    {
        private UnorderedDict<int, CSBattleUnit> managedSummonUnits;
        private List<int> spellFields;
        // flag 被删除以后不再生成召唤物
        private bool hasDestroyed;
        private Dictionary<int, int> tmpSkillSummonDic;
        private List<CSBattleUnit> tmpAliveSummons;
        // 便利getOwner
        private CSBattleUnit ownerAsBattleUnit;

        internal override void Init(CSBattleObj owner)
        {
            base.Init(owner);
            // Cached cast of the owner, null when the owner is not a CSBattleUnit. The methods
            // below that reach mgr need it to be non-null.
            ownerAsBattleUnit = owner as CSBattleUnit;
            spellFields = new List<int>();
            managedSummonUnits = new UnorderedDict<int, CSBattleUnit>();
            tmpSkillSummonDic = new Dictionary<int, int>();
            tmpAliveSummons = new List<CSBattleUnit>();
            hasDestroyed = false;
        }

        public CSSpellfield GetSpellFieldByIdx(int idx)
        {
            return ownerAsBattleUnit.mgr.SpellFieldMgr.GetSpellField(idx);
        }

        internal override void Update(double deltaTime)
        {
            // The dict's own iterator is used so that Remove can drop the current entry during the
            // loop.
            managedSummonUnits.BeginItr();
            CSBattleUnit aSumUnit;
            while(managedSummonUnits.NextItr(out aSumUnit))
            {
                if(aSumUnit.LuaData.HasState(CSDefine.UNIT_STATE_DIE))
                {
                    managedSummonUnits.Remove();
                }
            }
        }

        public void SpellFieldPinTableFromLua(int spellDFieldIdx, int netID)
        {
            // 取表
            CSSpellfield sumField = GetSpellFieldByIdx(spellDFieldIdx);
            if(sumField != null)
            {
                // The tables must exist before the event queue is pinned, because
                // GetCSharpEventQueue returns the queue table this init has just created. An
                // unknown index does nothing.
                sumField.LuaData.InitPinLuaTableForSpellField();
                sumField.EventQueue.PinLuaMessageQueue(sumField.LuaData.GetCSharpEventQueue());
                sumField.FreshNetIDFromLua(netID);
            }
        }

        public void SummonSpellField(System.Collections.Generic.List<int> addBuffs, double time, CSPoint2D pos, CSPoint2D dir, bool removeOnUnitDead, int targetResID, int triggerSKillID, int noHeight)
        {
            // 如果已经死了，不再生成了
            if(removeOnUnitDead && hasDestroyed)
            {
                return;
            }
            // The dead-owner check only covers fields meant to die with the owner; other fields
            // can still be created after UNIT_DIE. The field takes the owner's faction, and the
            // buffs to add are copied in before it is registered.
            CSSpellfield newSpellField;
            newSpellField = new CSSpellfield(owner as CSBattleUnit, pos, (int)(owner as CSBattleUnit).AttrContainer.GetVal(CSDefine.UNIT_ATTR_FACTION), dir, time, targetResID, noHeight, triggerSKillID);
            for(int i = 0; i < addBuffs.Count; ++i)
            {
                newSpellField.buffToBeAdd.Add(addBuffs[i]);
            }
            // The id returned by AddSpellField is both sent in the spawn event and kept for
            // removal on death.
            int sumFieldID = ownerAsBattleUnit.mgr.SpellFieldMgr.AddSpellField(newSpellField);
            owner.EventQueue.LuaSpawnSpellfield(pos, (int)owner.AttrContainer.GetVal(CSDefine.UNIT_ATTR_FACTION), sumFieldID, dir, owner.netID, targetResID, noHeight);
            // 添加死亡删除
            if(removeOnUnitDead)
            {
                spellFields.Add(sumFieldID);
            }
        }

        public void SpellFieldRemoved(int id)
        {
            spellFields.Remove(id);
        }

        public void SummonBattleUnit(int resID, CSPoint2D bornPos, int buffID1, int BuffID2, int inheritAttrID, double inheritAttrVal, double inheritAttrRatio, CSPoint2D bornPosOffset, int spawnSkillID, int additionAttrID, double additionAttrVal, double additionAttrRatio, bool removeOnUnitDead, int limit = 0, int summonSkillCasterID = 0)
        {
            // The argument order differs from the parameter order: offset, spawn skill and caster
            // id come before the two buffs.
            owner.EventQueue.LuaSummonBattleUnit(resID, bornPos, bornPosOffset, spawnSkillID, summonSkillCasterID, buffID1 ,BuffID2 ,removeOnUnitDead, limit, inheritAttrID, inheritAttrVal, inheritAttrRatio, additionAttrID, additionAttrVal, additionAttrRatio);
        }

        public void SummonNeutralUnit(int resID, CSPoint2D bornPos, int buff1, int buff2, int ownerNetID)
        {
            owner.EventQueue.LuaSummonNeutralUnit(resID, bornPos, buff1, buff2, ownerNetID);
        }

        public void DestroySpellField(int buffID)
        {
            // 符阵管理全部调用，符阵管理最好没有和战场景耦合
            for(int i = spellFields.Count - 1; i >= 0; --i)
            {
                // Walking backwards keeps RemoveAt from shifting entries not yet visited. Ids
                // whose field no longer exists are pruned, and only active fields holding the
                // given buff are removed.
                CSSpellfield tmpSpellField = GetSpellFieldByIdx(spellFields[i]);
                if(tmpSpellField == null)
                {
                    spellFields.RemoveAt(i);
                    continue;
                }
                if(tmpSpellField.isActive && tmpSpellField.BuffCtrl.HasBuff(buffID))
                {
                    ownerAsBattleUnit.mgr.SpellFieldMgr.RemoveSpellField(spellFields[i]);
                    spellFields.RemoveAt(i);
                }
            }
        }

        internal override void OnMessage(int msgIdx, System.Object args)
        {
            if(msgIdx == CSBUCMsgType.UNIT_REFRESH_SUMMONS)
            {
            }
            else if(msgIdx == CSBUCMsgType.UNIT_DIE)
            {
                // Setting the flag first stops later SummonSpellField calls with removeOnUnitDead
                // from adding fields after this cleanup.
                hasDestroyed = true;
                for(int i = 0; i < spellFields.Count; ++i)
                {
                    ownerAsBattleUnit.mgr.SpellFieldMgr.RemoveSpellField(spellFields[i]);
                }
                spellFields.Clear();
            }
        }
        public void DestroyBattleUnit(int resID)
        {
            owner.EventQueue.LuaDestroyMySummons(resID);
        }
    }
}
