/*
 * Shield controller attached to a battle object. Init caches the owner's attribute container and
 * casts the owner to CSBattleUnit, and InitLuaData loads the unit attribute description by the
 * owner's resID, so it relies on the owner set in Init. CalcDamage returns the damage unchanged
 * and reports zero shield damage, and OnMessage takes no action for any message.
 */
using UnityEngine;

namespace WELRODEX{
	//2017.05.08
    //盾的控制器 本身是不是Buff控制器  只控制盾的类型与伤害减免
    public class CSBUCShieldCtrl : CSBUCBase
    {
        private CSAttrContainer mAttrCon;
        private CSCUnitAttrDesc mUnitAttrDesc;

        private double sdRecoverCD;
        CSBattleUnit mParent;
        
        internal override void Init( CSBattleObj owner )
        {
            base.Init( owner );
            mAttrCon = owner.AttrContainer;
            // The cast uses as, so mParent is null when the owner is not a CSBattleUnit.
            mParent = owner as CSBattleUnit;
        }

        public void InitLuaData()
        {
            mUnitAttrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
        }
        internal override void Update( double deltaTime )
        {
            base.Update(deltaTime);
        }
        /// <summary>
        /// 玩家受到伤害减伤
        /// 怪物、玩家、道具护盾
        /// </summary>
        public double CalcDamage(double damage, out double shieldDmg)
        {
            // Whatever the shield absorbs is reported through shieldDmg, and the return value is
            // the damage left for the unit.
            shieldDmg = 0;
            return damage;
        }

        internal override void OnMessage( int msg, object param )
        {
            switch( msg )
            {
                case (int)CSBUCMessage.MSG_PATCH_PLAYER_SD_INFO:
                    break;
                default:
                    break;
            }
        }
    }
}
