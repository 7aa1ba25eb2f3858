/*
 * Keeps a battle unit's numeric attributes in its Lua shared data and enforces the rules between
 * them. Static tables, filled through the Dict*Set methods and shared by every instance, map
 * attributes to caps, floors, derived "computed" attributes and synced attributes.
 * SetUnitAttrDouble is the single write path: it clamps the value, rebuilds any computed attribute
 * from its base and multiplier inputs, clamps that result, then pushes gains into a synced
 * attribute. OnMessage turns battle messages (attribute adds, temporary buff changes, attack start
 * and finish, hits) into writes through that path. Init must run before any other instance method,
 * since it binds the Lua data they all read.
 */
using System;
using System.Collections.Generic;

namespace WELRODEX {
    public class CSAttrContainer : CSBUCBase {

        /// <summary>
        /// Maps an attribute to another attribute ID; the current value of that second attribute is
        /// the cap returned by GetValMax.
        /// </summary>
        private static Dictionary<int, int> DictMax = new Dictionary<int, int>();
        /// <summary>
        /// Fixed floor per attribute; an attribute with no entry gets a floor of 0 from GetValMin.
        /// </summary>
        private static Dictionary<int, double> DictMin = new Dictionary<int, double>();
        /// <summary>
        /// Keyed by a computed attribute; the value is a synced attribute that rises by the
        /// computed attribute's gains and is never allowed above it.
        /// </summary>
        private static Dictionary<int, int> DictMax2Cur = new Dictionary<int, int>();
        /// <summary>
        /// Keyed by a computed attribute; holds the base and multiplier inputs that
        /// SetUnitAttrDouble recombines into it.
        /// </summary>
        private static Dictionary<int, CalcGroup> DictCalcGroup = new Dictionary<int, CalcGroup>();
        /// <summary>
        /// Maps an input attribute to the computed attribute it feeds; SetUnitAttrDouble only
        /// recomputes when this lookup gives a positive ID.
        /// </summary>
        private static Dictionary<int, int> DictAttr2Base = new Dictionary<int, int>();

        private class CalcGroup{
            public int Base;
            public int Mul;
        }

        private CSBUCLuaSharedData mLuaData;
        /// <summary>
        /// Per buff index, per attribute, the delta a temporary change actually applied after
        /// clamping, so the same amount can be taken back later.
        /// </summary>
        private Dictionary<int, Dictionary<int, double>> mTempAddAttr; 


        public CSAttrContainer()
            : base() {
            
        }

        /// <summary>
        /// These tables are static, so clearing them affects every container at once; they must be
        /// refilled before attributes with caps, groups or syncs are written again.
        /// </summary>
        public static void DictResetAll() {
            DictMax.Clear();
            DictMin.Clear();
            DictMax2Cur.Clear();
            DictCalcGroup.Clear();
            DictAttr2Base.Clear();
        }

        public static void DictMaxSet(int key, int val) {
            DictMax[key] = val;
        }

        public static void DictMinSet(int key, double val) {
            DictMin[key] = val;
        }

        public static void DictMax2CurSet(int key, int val) {
            DictMax2Cur[key] = val;
        }

        /// <summary>
        /// Unlike the other setters, the first registration for a key wins: later calls with the
        /// same key leave the existing base and multiplier untouched.
        /// </summary>
        public static void DictCalcGroupSet(int key, int baseAttr, int mulAttr) {
            CalcGroup item = null;
            if (!DictCalcGroup.TryGetValue(key, out item)) {
                item = new CalcGroup();
                item.Base = baseAttr;
                item.Mul = mulAttr;
                DictCalcGroup[key] = item;
            }
        }

        public static void DictAttr2BaseSet(int key, int val) {
            DictAttr2Base[key] = val;
        }


        /// <summary>
        /// Binds the owner's Lua data that every other member reads and writes, and starts with no
        /// recorded temporary changes.
        /// </summary>
        internal override void Init(CSBattleObj owner) {
            base.Init(owner);

            mLuaData = owner.LuaData;
            mTempAddAttr = new Dictionary<int ,Dictionary<int ,double>>();
        }

        /// <summary>
        /// Writes go straight to the Lua data, so these start values skip the cap, floor and sync
        /// handling of SetUnitAttrDouble.
        /// </summary>
        internal void PostInit() {
            mLuaData.SetUnitAttr((int)CSConstDefine.CS_CONSTVAL.CS_PRO_SPEED_MAX, 9999);
            mLuaData.SetUnitAttr((int)CSConstDefine.CS_CONSTVAL.CS_PRO_MOVE_SPEED_MAX, 9999);
            mLuaData.SetUnitAttr((int)CSConstDefine.CS_CONSTVAL.CS_PRO_ATK_SPEED_MAX, 9999);
            mLuaData.SetUnitAttr((int)CSConstDefine.CS_CONSTVAL.CS_PRO_DAMAGE_BEING_ADD_PROBABILITY, 0);
            mLuaData.SetUnitAttr((int)CSConstDefine.CS_CONSTVAL.CS_PRO_DAMAGE_DEALT_ADD_PROBABILITY, 0);
            mLuaData.SetUnitAttr((int)CSConstDefine.CS_CONSTVAL.CS_PRO_CRI_COST, 10000);
            mLuaData.SetUnitAttr((int)CSConstDefine.CS_CONSTVAL.CS_PRO_CRI_GAIN, 10000);
        }

        /// <summary>
        /// With no DictMax entry the cap is 9999999; otherwise the cap is read live, e.g. if
        /// attribute 7 maps to 8 and attribute 8 currently holds 500, the cap of 7 is 500.
        /// </summary>
        public double GetValMax(int attrID) {
            double max = 9999999;
            int maxID = -1;
            if (DictMax.TryGetValue(attrID, out maxID)) {
                max = mLuaData.GetUnitAttr(maxID);
            }
            return max;
        }

        /// <summary>
        /// TryGetValue leaves min at 0 on a miss, so attributes without an entry are floored at 0.
        /// </summary>
        public double GetValMin(int attrID) {
            double min = 0;
            DictMin.TryGetValue(attrID, out min);
            return min;
        }

        public double GetVal(int attrID) {
            return mLuaData.GetUnitAttr(attrID);
        }

        public void SetVal(int attrID, double val) {
            SetUnitAttrDouble(attrID, val);
        }

        /// <summary>
        /// The order matters: the old value is read before writing so the sync step can measure the
        /// gain, the input is capped, then the computed attribute is rebuilt and clamped before the
        /// synced attribute is updated.
        /// </summary>
        public void SetUnitAttrDouble(int attrID, double val) {
            if (attrID == 56) {
                mLuaData.SetUnitAttr(attrID, val);
            }
            int baseAttr = -1;
            DictAttr2Base.TryGetValue(attrID, out baseAttr);

            double lastVal = mLuaData.GetUnitAttr(attrID); 

            double max = GetValMax(attrID);
            if (val > max) {
                val = max;
            }

            // When the input feeds a computed attribute that has a synced partner, the gain is
            // measured on the computed attribute, so lastVal is switched to its value before it
            // changes.
            int syncAttrID = -1;
            if (baseAttr > 0 && DictMax2Cur.TryGetValue(baseAttr, out syncAttrID)) {
                lastVal = mLuaData.GetUnitAttr(baseAttr);
            }

            mLuaData.SetUnitAttr(attrID, val);

            // The computed value is base * (10000 + mul) / 10000, e.g. base 200 with mul 500 gives
            // 210, and mul -10000 gives 0. DictCalcGroup must hold baseAttr here, or the indexer
            // throws.
            if (baseAttr > 0) {
                CalcGroup cg = DictCalcGroup[baseAttr];
                double baseVal = mLuaData.GetUnitAttr(cg.Base);
                double mulVal = mLuaData.GetUnitAttr(cg.Mul);
                mLuaData.SetUnitAttr(baseAttr, baseVal * ((10000 + mulVal) * 0.0001));
            } else {
                //base max, current min and more judge
                baseAttr = attrID;
            }

            // The floor is applied after the cap, so if a floor were above the cap the floor would
            // win.
            double curMax = GetValMax(baseAttr);
            if (mLuaData.GetUnitAttr(baseAttr) > curMax) {
                mLuaData.SetUnitAttr(baseAttr, curMax);
            }

            curMax = GetValMin(baseAttr);
            if (mLuaData.GetUnitAttr(baseAttr) < curMax) {
                mLuaData.SetUnitAttr(baseAttr, curMax);
            }

            // Only gains are passed on, e.g. a computed value rising from 100 to 120 adds 20 to
            // the synced attribute; a drop adds nothing, but the synced value is still cut down to
            // the new computed value.
            if (syncAttrID > 0) {
                double addVal = mLuaData.GetUnitAttr(baseAttr) - lastVal;
                if (addVal >= 0) {
                    mLuaData.SetUnitAttr(syncAttrID, mLuaData.GetUnitAttr(syncAttrID) + addVal);
                }
                double baseVal = mLuaData.GetUnitAttr(baseAttr);
                double syncVal = mLuaData.GetUnitAttr(syncAttrID);
                if (syncVal > baseVal) {
                    mLuaData.SetUnitAttr(syncAttrID, baseVal);
                }
            }
        }

        /// <summary>
        /// The three ranges split attribute IDs by number; 100 and 200 fall in none of them and are
        /// handled like current attributes in OnMessage.
        /// </summary>
        public bool IsBaseAttr(int attrID){
            return attrID>200;
        }

        public bool IsMulAttr(int attrID){
            return attrID >100 && attrID <200;
        }

        public bool IsCurAttr(int attrID) {
            return attrID < 100;
        }

        /// <summary>
        /// The attack-begin and attack-finish checks run independently of the else-if chain below,
        /// which handles at most one of the remaining messages.
        /// </summary>
        internal override void OnMessage(int msg, Object param) {
            //Send attackbegin
            if (msg == (int)CSConstDefine.CS_BUC_MSG.CS_BUC_MSG_ATTACK_BEGIN) {
                // On attack start the hatred add value comes from the skill's table row and the
                // hatred multiplier is reset to 0.
                var skillID = (param as CSBUCMsgAttackBegin).skillID;
                CSCSkillSDesc skillDesc = CSCGameDB.GetInstance().GetSkillSDesc(skillID);
                SetUnitAttrDouble((int)CSConstDefine.CSBATTLEUNIT_PROPERTY.CS_PRO_HATRED_ADD_VAL, skillDesc.hatrid_val_add);
                SetUnitAttrDouble((int)CSConstDefine.CSBATTLEUNIT_PROPERTY.CS_PRO_HATRED_ADD_MUL, 0);
            }

            if (msg == (int)CSConstDefine.CS_BUC_MSG.CS_BUC_MSG_ATTACK_FINISH) {
                var skillID = (param as CSBUCMsgAttackBegin).skillID;
                CSCSkillSDesc skillDesc = CSCGameDB.GetInstance().GetSkillSDesc(skillID);
                // On attack finish the hatred add value comes from the skill row and the
                // multiplier from the owner's unit attribute row, looked up by its resID.
                CSCUnitAttrDesc unitAttrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
                SetUnitAttrDouble((int)CSConstDefine.CSBATTLEUNIT_PROPERTY.CS_PRO_HATRED_ADD_VAL, skillDesc.hatrid_val_callback);
                SetUnitAttrDouble((int)CSConstDefine.CSBATTLEUNIT_PROPERTY.CS_PRO_HATRED_ADD_MUL, unitAttrDesc.target_threat_dec);
            }

            if (msg == (int)CSConstDefine.CS_BUC_MSG.CS_BUC_MSG_INIT_DATA) {

            } else if (msg == (int)CSConstDefine.CS_BUC_MSG.CS_BUC_MSG_ATTR_ADD) {
                // Base attributes are floored at 0, multiplier attributes at -10000, and the rest
                // also take a share of their cap and are clamped to it before SetVal applies its
                // own rules.
                CSBUCMsgParamAttrAdd paramAttrAdd = param as CSBUCMsgParamAttrAdd;
                double finalVal = 0;
                double lastVal = GetVal(paramAttrAdd.attrID);

                if (IsBaseAttr(paramAttrAdd.attrID)) {
                    double itemVal = paramAttrAdd.absVal;
                    finalVal = Math.Max(lastVal + itemVal, 0);
                } else if (IsMulAttr(paramAttrAdd.attrID)) {
                    double itemVal = paramAttrAdd.absVal;
                    finalVal = Math.Max(lastVal + itemVal, -10000);
                } else {
                    // The percent part is in ten-thousandths of the cap, e.g. with a cap of 5000
                    // and percentVal 200 the added amount grows by 5000 / 10000 * 200 = 100.
                    double max = GetValMax(paramAttrAdd.attrID);
                    double itemVal = paramAttrAdd.absVal;
                    itemVal += max / 10000f * paramAttrAdd.percentVal;
                    finalVal = Math.Max(lastVal + itemVal, 0);
                    if(finalVal>max){
                        finalVal = max;
                    }
                }

                SetVal(paramAttrAdd.attrID, finalVal);

                // The be-hit event carries lastVal - finalVal, so a drop from 300 to 250 reports
                // 50 and a rise reports a negative number.
                if(paramAttrAdd.attrID == 1){
                    owner.EventQueue.LuaCSEID_ACTION_BE_HIT(
                        lastVal-finalVal, owner.netID, owner.netID, 0, 0, 0, 0,0,0, 0);
                }else if(paramAttrAdd.attrID == 73){
                    owner.EventQueue.LuaCSEID_ADD_EVIL_ENERGY(finalVal);
                }
            } else if (msg == (int)CSConstDefine.CS_BUC_MSG.CS_BUC_MSG_ATTR_CHG_TMP) {
                // A temporary change is keyed by buff index and attribute; any earlier
                // contribution from the same pair is taken back first, so resending replaces the
                // amount instead of stacking it.
                CSBUCMsgParamAttrChgTmp paramAttrChgTmp = param as CSBUCMsgParamAttrChgTmp;
                int buffIdx = paramAttrChgTmp.buffIdx;
                int attrID = paramAttrChgTmp.attrID;

                if (mTempAddAttr.ContainsKey(buffIdx) && mTempAddAttr[buffIdx].ContainsKey(attrID)) {
                    double finalVal = GetVal(attrID);
                    SetVal(attrID, finalVal - mTempAddAttr[buffIdx][attrID]);
                    // The entry is zeroed rather than removed, so a second removal subtracts
                    // nothing.
                    mTempAddAttr[buffIdx][attrID] = 0;
                }

                if (!paramAttrChgTmp.isRemove) {
                    // The change scales with stacks, e.g. absVal 15 at layer 3 adds 45.
                    double itemVal = paramAttrChgTmp.absVal * paramAttrChgTmp.layer;
                    double lastVal = GetVal(attrID);
                    SetVal(attrID, lastVal + itemVal);

                    Dictionary<int, double> dictItem = null;
                    if (!mTempAddAttr.TryGetValue(buffIdx, out dictItem)) {
                        dictItem = new Dictionary<int, double>();
                        mTempAddAttr.Add(buffIdx, dictItem);
                    }

                    if (!dictItem.ContainsKey(attrID)) {
                        dictItem.Add(attrID, 0);
                    }
                    // The stored amount is what the write really changed after clamping, e.g. a
                    // value of 90 with a cap of 100 and an add of 20 records 10, so removal later
                    // subtracts 10 rather than 20.
                    dictItem[attrID] = GetVal(attrID) - lastVal;
                }
            } else if (msg == (int)CSConstDefine.CS_BUC_MSG.CS_BUC_MSG_REMOVE_BUFF_ITEM
                || msg == (int)CSConstDefine.CS_BUC_MSG.CS_BUC_MSG_APPLY_BUFF_ITEM) {

            } else if (msg == (int) CSConstDefine.CS_BUC_MSG.CS_BUC_MSG_HIT) {
                // Every hit message clears this property back to 0 through the normal write path.
                SetVal((int)CSConstDefine.CSBATTLEUNIT_PROPERTY.CS_PRO_BEDAMAGE_DAMAGE, 0);
            }
        }

    }
}
