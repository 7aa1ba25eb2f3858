/*
 * Keeps one player's numeric data for battle calculations: attribute, misc-value, rune and task
 * tables, a FIFO queue of client points, and two lists of armor-type damage modifiers.
 * refreshPlayerAttr must run before any table reader, because the tables stay null until it does.
 * The two Calc methods combine the modifier lists and several player attributes with unit
 * descriptors from CSCGameDB's shared instance. They return 0 whenever a descriptor for either
 * unit is missing.
 */
using System.Collections.Generic;

//保存玩家角色的数字属性
namespace WELRODEX
{
    public class CSPlayerAttrLuaData
    {
        LuaSafePinTB mArrPlayerAttrs;//玩家角色属性
        LuaSafePinTB mArrPlayerMiscVals;

        LuaSafePinTB mArrPlayerRuneDatas;
        LuaSafePinTB mArrPlayerTaskDatas;//历史任务 id列表

        public List<ArmorEffModOne> mDmgArmorEffMods = new List<ArmorEffModOne>(); 
        public List<ArmorEffModOne> mBeDmgArmorEffMods = new List<ArmorEffModOne>();

        public List<CSPoint2D> clientPts = new List<CSPoint2D>();
        public CSPlayerAttrLuaData()
        {
        }
        /// <summary>
        /// Reads the table only for indices 1 to 98. Index 0, negatives, and 99 or more return 0
        /// without touching it, so GetPlayerAttr(99) is 0 even though the table is created with 99
        /// slots.
        /// </summary>
        public double GetPlayerAttr(int idx)
        {
            //idx 大于0 且小于99 的属性有值 否则返回0
            if (idx <= 0 || idx >= 99) return 0;

            return mArrPlayerAttrs.GetDouble(idx);
        }

        public void AddClientPoint(double x, double y)
        {
            CSPoint2D pt = new CSPoint2D(x, y);

            clientPts.Add(pt);
        }

        /// <summary>
        /// Removes and returns the oldest point added by AddClientPoint. On an empty queue it
        /// returns a new (0, 0) point, which callers cannot tell apart from a real origin point.
        /// </summary>
        internal CSPoint2D PopClientPoint()
        {
            CSPoint2D pt = new CSPoint2D(0, 0);
            if (clientPts.Count == 0)
                return pt;
            pt = clientPts[0];
            clientPts.RemoveAt(0);
            return pt;
        }

        public void refreshPlayerAttr()
        {
            int innercnt = 99;
            int othercnt = 4;
            int runeCnt = 1;
            int taskCnt = 8;

            mArrPlayerAttrs = new LuaSafePinTB(innercnt, 1);
            mArrPlayerMiscVals = new LuaSafePinTB(othercnt, 2);
            mArrPlayerRuneDatas = new LuaSafePinTB(runeCnt, 3);
            // Slot 1 of the rune table holds the rune count, and the table is then resized to two
            // slots per rune after it. For example, a count of 3 gives size 7, and HasRune reads
            // the ids at slots 2, 4 and 6.
            int runCnt = mArrPlayerRuneDatas.GetInt(1);
            mArrPlayerRuneDatas.Resize(runCnt * 2 + 1);
            mArrPlayerTaskDatas = new LuaSafePinTB(taskCnt, 4);
        }

        //玩家是否设定了taskid的历史任务
        public bool PlayerHasTask(int id)
        {
            // Reads slots 1 to 8 in order and stops at the first slot that is 0 or negative, so
            // task ids stored after such a slot are never found.
            for (int i = 1; i <= 8; i++)
            {
                int task = mArrPlayerTaskDatas.GetInt(i);
                //任务ID未设定
                if (task <= 0) break;

                if (task == id ) return true;
            }
            return false;
        }

        public bool HasRune(int id)
        {
            int c = mArrPlayerRuneDatas.GetInt(1); 
            for (int i = 1; i <= c; i++)
            {
                int rId = mArrPlayerRuneDatas.GetInt(i * 2 );
                if (rId == id) return true;
            }
            return false;
        }

        public double GetMiscVal(int valID)
        {
            // Accepts only ids 1 to 3; 0 and anything from 4 up return 0, although the table is
            // created with 4 slots.
            if (valID <= 0 || valID >= 4) return 0;

            return mArrPlayerMiscVals.GetDouble(valID); 
        }

        public  void AddDmgArmorEffMods(int t, int v)
        {
            mDmgArmorEffMods.Add(new ArmorEffModOne(t, v));
        }

        public void AddBeDmgArmorEffMods(int t, int v)
        {
            mBeDmgArmorEffMods.Add(new ArmorEffModOne(t, v));
        }


        public double CalcDmgEffMods(int targetResID, int casterResID)
        {
            int bonus = 0;
            CSCUnitSDesc tUnits = CSCGameDB.GetInstance().GetUnitSDesc(targetResID);
            CSCUnitSDesc cUnits = CSCGameDB.GetInstance().GetUnitSDesc(casterResID);
            if (cUnits == null)
                return 0;
            if (tUnits == null)
                return 0;
            CSCUnitAttrDesc cuad = CSCGameDB.GetInstance().GetUnitAttrDesc(casterResID);
            if (cuad == null)
                return 0;
            CSCUnitAttrDesc tuad = CSCGameDB.GetInstance().GetUnitAttrDesc(targetResID);
            if (tuad == null)
                return 0;

            int targetArmorType =  tUnits.armor_type;
            int damageTarget = cUnits.target_type;
            // Each modifier whose t shares at least one bit with the target's armor_type adds its
            // v. For example, armor_type 5 matches t values 1 and 4 but not 2, so mods (1,10),
            // (2,5) and (4,3) sum to 13.
            for (int i = 0; i < mDmgArmorEffMods.Count;i++ )
            {
                if ((targetArmorType & mDmgArmorEffMods[i].t) > 0)
                {
                    bonus += mDmgArmorEffMods[i].v;
                }
            }
            // Bit 1 of the caster's target_type adds attribute 14 and bit 2 adds attribute 13,
            // each truncated to int by the cast; a target_type of 3 adds both.
            if ((damageTarget & 1) > 0)
            {
                bonus += (int)GetPlayerAttr(14);
            }
            if ((damageTarget & 2) > 0)
            {
                bonus += (int)GetPlayerAttr(13);
            }
            // Scaled by both units' rune_effectable, so a 0 on either side cancels the whole
            // bonus.
            return bonus * cuad.rune_effectable * tuad.rune_effectable;
        }

        public double CalcBeDmgEffMods(int casterResID, int casterRangeType, int targetResID)
        {
            // Same scheme as CalcDmgEffMods, using the be-damaged modifier list and attributes 16
            // and 15, but summed as a double without truncation.
            double bonus = 0;
            CSCUnitSDesc tUnits = CSCGameDB.GetInstance().GetUnitSDesc(targetResID);
            CSCUnitSDesc cUnits = CSCGameDB.GetInstance().GetUnitSDesc(casterResID);
            CSCUnitAttrDesc cuad = CSCGameDB.GetInstance().GetUnitAttrDesc(casterResID);
            if (cuad == null)
                return 0;
            CSCUnitAttrDesc tuad = CSCGameDB.GetInstance().GetUnitAttrDesc(targetResID);
            if (tuad == null)
                return 0;
            if (tUnits == null)
                return 0;
            if (cUnits == null)
                return 0;
            int armorType = tUnits.armor_type;
            int damageTarget = cUnits.target_type;
            for (int i = 0; i < mBeDmgArmorEffMods.Count; i++)
            {
                if ((armorType & mBeDmgArmorEffMods[i].t) > 0)
                {
                    bonus += mBeDmgArmorEffMods[i].v;
                }
            }
            if ((damageTarget & 1) > 0)
            {
                bonus += GetPlayerAttr(16);
            }
            if ((damageTarget & 2) > 0)
            {
                bonus += GetPlayerAttr(15);
            }
            // casterRangeType 2 adds attribute 25 and 1 adds attribute 26; any other value adds
            // neither.
            if (casterRangeType == 2)
            {
                bonus += GetPlayerAttr(25);
            }
            else if (casterRangeType == 1)
            {
                bonus += GetPlayerAttr(26);
            }
            
            return bonus * cuad.rune_effectable * tuad.rune_effectable;
        }
        
    }

    //伤害属性 伤害类型 增伤倍率
    public class ArmorEffModOne
    {
        /// <summary>
        /// Bitmask tested with &amp; against a unit's armor_type; a t of 0 never matches.
        /// </summary>
        public int t;
        /// <summary>
        /// Integer amount added to the bonus when t matches.
        /// </summary>
        public int v;
        public ArmorEffModOne(int _t, int _v)
        {
            t = _t;
            v = _v;
        }
    }

}
