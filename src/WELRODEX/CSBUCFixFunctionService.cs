/*
 * Works out an absolute and a multiplicative damage correction for a skill or buff damage effect
 * from a fix-function description in the game database. The static constructor fills a fixed-size
 * table, indexed by the description's type, with one handler per supported type.
 * RunFuncBySkillEffct and RunFuncByBuffInst load the description by ID, choose the handler by type
 * and let it write both outputs. If the description or handler is missing, or a buff has no owner,
 * both outputs stay 0. Each handler gives the numbered params of the description its own meaning.
 */
using System;
using System.Linq;

namespace WELRODEX{
    public class CSBUCFixFunctionService
    {
        /// <summary>
        /// Every handler must assign both outs. In the damage effect, fixAbs is added to the flat
        /// skill damage and fixMul is added to a per-ten-thousand multiplier that starts at 10000.
        /// </summary>
        private delegate void FixFunctionImpl( CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target,
                                               CSPoint2D targetPos, out double fixAbs, out double fixMul );

        private static FixFunctionImpl[] FixFuncs;

        /// <summary>
        /// Table size. Any enum value used as an index in the static constructor must be below
        /// this, or the assignment throws and the type fails to initialise.
        /// </summary>
        private const int FUNC_MAX_COUNT = 20;

        static CSBUCFixFunctionService()
        {
            FixFuncs = new FixFunctionImpl[FUNC_MAX_COUNT];
            // Slots with no registered handler stay null, and the Run methods then leave both
            // outputs at 0.
            for( int cnt = 0; cnt < FUNC_MAX_COUNT; cnt++ )
            {
                FixFuncs[cnt] = null;
            }

            FixFuncs[(int)CSEFixImpactFunc.FIX_FUNC_TARGET_DIS] = TargetDistance;
            FixFuncs[(int)CSEFixImpactFunc.FIX_FUNC_TARGET_DIS_SECTION] = TargetDistanceSection;
            FixFuncs[(int)CSEFixImpactFunc.FIX_FUNC_SELF_ATTR] = SelfAttr;
            FixFuncs[(int)CSEFixImpactFunc.FIX_FUNC_SAVE_ATTR] = SaveAttr;
            FixFuncs[(int)CSEFixImpactFunc.FIX_FUNC_BUFF_LAYER] = BuffLayer;
            FixFuncs[(int)CSEFixImpactFunc.FIX_FUNC_TARGET_ATTR] = TargetAttr;
            FixFuncs[(int)CSEFixImpactFunc.FIX_FUNC_TARGET_ATTR2] = TargetAttr2;
            FixFuncs[(int)CSEFixImpactFunc.FIX_FUNC_SELF_ATTR_TO_ATTR] = SelfAttrToAttr;
            FixFuncs[(int)CSEFixImpactFunc.FIX_FUNC_SPELL_FIELDTIME_NECT_MYWAVE] = SpellFieldTimeNectMyWave;
            FixFuncs[(int)CSEFixImpactFunc.FIX_FUNC_SPECIAL_STATE_DATA] = SpecialStateData;
            FixFuncs[(int)CSEFixImpactFunc.FIX_FUNC_PET_HURT_DATA] = FixPetHurtData;
        }

        //int ffId > 0
        //param1: 距离常数     param2: 修正百分比
        private static void TargetDistance( CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, 
                                            CSPoint2D targetPos, out double fixAbs, out double fixMul )
        {
            // Both outputs grow linearly with the distance from the target's current position to
            // targetPos. For example, distance 5 with param1 2 and param2 100 gives fixAbs 10 and
            // fixMul 500.
            CSPoint2D curPos = target.GetCurPos();
            double distance = CSPoint2D.Distance( curPos, targetPos );

            fixAbs = distance * fixfuncDesc.param1;
            fixMul = distance * fixfuncDesc.param2;

        }

        //int ffId > 100
        //按照与目标的距离读取不同的伤害
        //param1: 0分段值 param2: 0系数 param3: 1分段值 param4: 1系数 param5: 2分段值 param6: 2系数
        private static void TargetDistanceSection( CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target,
                                                   CSPoint2D targetPos, out double fixAbs, out double fixMul )
        {
            CSPoint2D curPos = target.GetCurPos();
            double distance = CSPoint2D.Distance( curPos, targetPos );

            // Outputs start at 0, so a missing unit description, or a distance past the last
            // section, gives no correction.
            fixAbs = 0;
            fixMul = 0;
            CSCUnitSDesc unitSDesc = CSCGameDB.GetInstance().GetUnitSDesc( target.GetResID() );
            if ( null == unitSDesc )
            {
                return;
            }
            double targetRadius = unitSDesc.radius;
            // Each threshold is widened by the target's radius, and the sections are tested in
            // order with the first match winning. With radius 1, param1 3 and param3 6, distance
            // 3.5 (< 4) picks param2 and distance 5 (< 7) picks param4.
            if ( distance < fixfuncDesc.param1 + targetRadius )
            {

                fixMul = fixfuncDesc.param2;
            }
            else if ( distance < fixfuncDesc.param3 + targetRadius )
            {

                fixMul = fixfuncDesc.param4;
            }
            else if ( distance < fixfuncDesc.param5 + targetRadius )
            {

                fixMul = fixfuncDesc.param6;
            }
        }

        //int ffId > 200
        //param1: 属性ID     param2: 系数
        private static void SelfAttr( CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, 
                                      CSPoint2D targetPos, out double fixAbs, out double fixMul )
        {
            // param1 is read as an attribute ID on the caster, and the correction is flat only:
            // attribute × param2.
            double attrVal = caster.AttrContainer.GetVal( ( CSEUnitAttr )fixfuncDesc.param1 ); 
            fixMul = 0;
            fixAbs = attrVal * fixfuncDesc.param2;
        }

        //int ffId > 300
        //param1: 削弱的伤害次数     param2: 削弱比例X
        private static void SaveAttr( CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, 
                                      CSPoint2D targetPos, out double fixAbs, out double fixMul )
        {
            fixMul = 0;
            fixAbs = 0;
            CSPoint2D curPos = target.GetCurPos();
            double curUseValue = caster.AttrContainer.GetVal( CSEUnitAttr.CSEUNIT_ATTR_USE_VALUE );
            int damageTimes = fixfuncDesc.param1;
            double reduceRatio = fixfuncDesc.param2;
            if ( damageTimes != 0 )
            {
                // For example, use value 7 with param1 3 gives ceil(7/3) − 1 = 2, so fixMul = 2 ×
                // param2. When param1 is 0, fixMul is param2 unchanged.
                reduceRatio *= ( System.Math.Ceiling( (double)( curUseValue / damageTimes ) ) - 1 );
            }
            fixMul = reduceRatio;
        }

        //int ffId > 400
        //XX盾每层减伤百分比
        private static void BuffLayer( CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, 
                                       CSPoint2D targetPos, out double fixAbs, out double fixMul )
        {
            // The multiplier scales with the caster's layer count of buff param1. For example, 3
            // layers with param2 500 gives fixMul 1500.
            fixMul = fixfuncDesc.param2 * caster.BuffCtrl.GetBuffLayer( fixfuncDesc.param1 );
            fixAbs = 0;
        }

        //目标攻击力修改
        //int ffId > 500
        //param1: 属性ID     param2: 系数
        private static void TargetAttr( CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target,
                                        CSPoint2D targetPos, out double fixAbs, out double fixMul )
        {
            fixMul = 0;
            fixAbs = 0;
            //target类型不符合
            if (!CSSkillTargetProc.IsUnitFitTargetFilter(target, (int)caster.AttrContainer.GetVal(CSEUnitAttr.CSEUNIT_ATTR_CAMP), (int)fixfuncDesc.param5))
            {
                // The target is checked against filter param5 using the caster's camp; a target
                // that does not pass gets no correction.
                return;
            }

            double attrVal = target.AttrContainer.GetVal( ( CSEUnitAttr )fixfuncDesc.param1 );
            fixMul = 0;
            // param3 acts per ten-thousand on top of the whole-multiple param2. For example,
            // attribute 200 with param2 1 and param3 5000 gives 200 + 100 = 300. A positive param4
            // then caps the value, so param4 250 would give 250.
            fixAbs = attrVal * fixfuncDesc.param2 + attrVal * fixfuncDesc.param3 / 10000.0;
            if ( fixfuncDesc.param4 > 0 )
            {
                fixAbs = Math.Min( fixfuncDesc.param4, fixAbs );
            }
        }

        private static void TargetAttr2( CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target,
                                        CSPoint2D targetPos, out double fixAbs, out double fixMul )
        {
            fixMul = 0;
            fixAbs = 0;

            CSCUnitSDesc unitSDesc = CSCGameDB.GetInstance().GetUnitSDesc( target.GetResID() );
            if ( null == unitSDesc )
            {
                return;
            }
            // param6 is a bitmask of exclusions. The Useless bit skips character-type units, and
            // the UnSelectable bit skips units whose camp attribute is 4.
            if ( ( (int)( fixfuncDesc.param6 ) & ( (int)( CSBUCTargetType.TargetType.Useless ) ) ) != 0 && unitSDesc.unit_type == (int)( CSECharacterType.Character ) )
            {
                return;
            }
            if ( ( (int)( fixfuncDesc.param6 ) & ( (int)( CSBUCTargetType.TargetType.UnSelectable ) ) ) != 0 && target.AttrContainer.GetVal(CSEUnitAttr.CSEUNIT_ATTR_CAMP) == 4 )
            {
                return;
            }
            double attrVal = target.AttrContainer.GetVal( ( CSEUnitAttr )fixfuncDesc.param1 );
            // The sign of param2 sets the comparison: a positive value needs attribute ≥ param3,
            // otherwise attribute ≤ param3. On a match the fixed param4 and param5 are returned;
            // for example, param2 1, param3 50 and attribute 60 apply them.
            if ( ( fixfuncDesc.param2 > 0 && attrVal >= fixfuncDesc.param3 ) || ( fixfuncDesc.param2 <= 0 && attrVal <= fixfuncDesc.param3 ) )
            {
                fixMul = fixfuncDesc.param4;
                fixAbs = fixfuncDesc.param5;
            }

        }

        //释放者单一属性的修正
        //大盾减伤转为固定数值
        private static void SelfAttrToAttr( CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target,
                                            CSPoint2D targetPos, out double fixAbs, out double fixMul )
        {
            double attrVal = caster.AttrContainer.GetVal( ( CSEUnitAttr )fixfuncDesc.param1 );
            fixMul = 0;
            fixAbs = attrVal * fixfuncDesc.param2;
        }

        //释放者皇家赛车玩家指定魔法道具的剩余持续时间回蓝
        private static void SpellFieldTimeNectMyWave( CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, 
                                                      CSPoint2D targetPos, out double fixAbs, out double fixMul )
        {

            // The caster's magician-ID attribute is used as a player index into the manager's misc
            // values at slot 2, and that value becomes the flat correction.
            int magicEquipIdx = (int)caster.AttrContainer.GetVal( CSEUnitAttr.CSEUNIT_ATTR_MAGICIAN_ID );
            double remainTime = caster.mgr.GetPlayerMiscVal( magicEquipIdx, 2 );

            fixMul = 0;
            fixAbs = remainTime;
        }

        //Get special ids
        private static void SpecialStateData( CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, 
                                              CSPoint2D targetPos, out double fixAbs, out double fixMul )
        {
            fixMul = 0;
            // The flat correction comes from the target's special-state data, keyed by param1 and
            // param2.
            fixAbs = target.StateCtrl.GetSpecialStateData(fixfuncDesc.param1, fixfuncDesc.param2);

        }

        //宝可梦受到的伤害修改
        private static void FixPetHurtData(CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target,
                                                CSPoint2D targetPos, out double fixAbs, out double fixMul)
        {
            fixMul = 0;
            fixAbs = 0;
            // Only pets are corrected. param1 is per ten-thousand, so 2500 becomes a multiplier
            // correction of 0.25.
            if (target.isPet)
            {
                fixMul = fixfuncDesc.param1/10000.0;
                fixAbs = fixfuncDesc.param2;
            }
        }

        private static FixFunctionImpl GetFixFunction( int type )
        {
            // Types outside the table return null instead of throwing, so a bad type in the
            // configuration means no correction.
            if ( type < 0 || type >= FUNC_MAX_COUNT )
            {
                return null;
            }
            return FixFuncs[type];
        }

        public static void RunFuncBySkillEffct( int fixFuncID, CSPoint2D targetPos, CSBattleObj caster, CSBattleUnit target, 
                                                out double outDmgAbs, out double outFixMul )
        {
            outDmgAbs = 0;
            outFixMul = 0;
            CSCFixFunctionDesc fixFunc = CSCGameDB.GetInstance().GetFixFunctionDesc(fixFuncID);
            if ( null == fixFunc )
            {
                return;
            }
            // The skill's target position is passed through unchanged, so distance-based handlers
            // measure from the target to that point.
            FixFunctionImpl func = GetFixFunction( fixFunc.type );
            if( null != func )
            {
                func( fixFunc, caster, target, targetPos, out outDmgAbs, out outFixMul );
            }
        }

        public static void RunFuncByBuffInst( int fixFuncID, CSBUCBuffInst buffInst, CSBattleUnit target, 
                                              out double outDmgAbs, out double outFixMul )
        {
            outDmgAbs = 0;
            outFixMul = 0;
            CSCFixFunctionDesc fixFunc = CSCGameDB.GetInstance().GetFixFunctionDesc(fixFuncID);
            if ( null == fixFunc )
            {
                return;
            }
            // For buffs, the buff owner is the caster, and its current position serves as
            // targetPos in distance handlers.
            CSBattleObj caster = buffInst.GetOwner();
            FixFunctionImpl func = GetFixFunction( fixFunc.type );
            if ( null != func && null != caster )
            {
                func( fixFunc, caster, target, caster.GetCurPos(), out outDmgAbs, out outFixMul );
            }
        }
    }
}
