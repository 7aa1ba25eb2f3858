/*
 * Maps a buff id to a replacement buff id that depends on conditions about the receiving unit.
 * CalcMappingBuff loads the buff's mapping description and checks its target_buffs entries in
 * order. Each entry's type indexes a static table of condition functions that the static
 * constructor fills once. The first entry whose condition holds supplies the replacement id. With
 * no description, no matching entry or no function for a type, the original id is returned.
 */
namespace WELRODEX
{
	static internal class CSBuffMapCalc
	{
		/// <summary>
		/// Slots 3 and 10 to 19 stay null, so entries of those types never match.
		/// </summary>
		private const int FUNC_MAX_COUNT = 20;
		private delegate bool BuffMappingFuncs(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc);
		static private BuffMappingFuncs[] Funcs;

		static CSBuffMapCalc()
		{
			Funcs = new BuffMappingFuncs[FUNC_MAX_COUNT];

			for (int i = 0; i < FUNC_MAX_COUNT; ++i)
			{
				Funcs[i] = null;
			}

			// The array index is the entry's type value in the mapping data.
			Funcs[0] = NoCond;
			Funcs[1] = TargetType;
			Funcs[2] = TargetHasBuff;
			Funcs[4] = TargetArmorType;
			Funcs[5] = RuneMapSkill;
			Funcs[6] = EnemyCommanderSkill;
			Funcs[7] = TargetHpRate;
			Funcs[8] = TargetRace;
			Funcs[9] = TargetIsPet;
		}

		static private bool NoCond(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
		{
			return true;
		}

		/// <summary>
		/// Exact equality with param1, unlike the bitmask test in TargetArmorType.
		/// </summary>
		static private bool TargetType(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
		{
			double unit_type = battleUnit.AttrContainer.GetVal(AttrIDDef.UNIT_TYPE);
            return unit_type == mapTargetDesc.param1;
		}

		/// <summary>
		/// objType 0 reads the BuffCtrl of a CSBattleUnit; any other value reads the one of a
		/// CSSpellfield.
		/// </summary>
		static private bool TargetHasBuff(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
		{
			CSBuffCtrl ctrl=null ;
			if (battleUnit.objType == 0)
			{
				ctrl=(battleUnit as CSBattleUnit).BuffCtrl;
			}
			else
			{
				ctrl=(battleUnit as CSSpellfield).BuffCtrl;
			}


			return ctrl.HasBuff(mapTargetDesc.param1);
		}

		static private bool TargetArmorType(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
		{
			CSCUnitSDesc desc = CSCGameDB.GetInstance().GetUnitSDesc(battleUnit.resID);
			if (desc == null)
				return false;
			//ArmorType 可能是多值, 此处需要and 在判断
			if ((desc.armor_type & mapTargetDesc.param1) != 0)
				return true;

			return false;
		}

		static private bool RuneMapSkill(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
		{
			return battleUnit.mgr.PlayerhasRune(battleUnit.GetPlayerIdx(), mapTargetDesc.param1);
		}

		/// <summary>
		/// Always false, so entries of type 6 never match.
		/// </summary>
		static private bool EnemyCommanderSkill(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
		{
			return false;
		}

		/// <summary>
		/// The HP percentage is rounded with Ceiling(x - 0.5), so halves round down: 33.3 becomes
		/// 33 and 32.5 becomes 32. The match requires the result to lie in the inclusive range
		/// param1 to param2.
		/// </summary>
		static private bool TargetHpRate(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
		{
			double hp = battleUnit.AttrContainer.GetVal(AttrIDDef.CURRENT_HP);
			double hp_max = battleUnit.AttrContainer.GetVal(AttrIDDef.HP);
			double hp_rate = System.Math.Ceiling((100 * hp) / hp_max - 0.5f);
			return (hp_rate >= mapTargetDesc.param1 && hp_rate <= mapTargetDesc.param2);
		}

		/// <summary>
		/// A param1 of 0 or more requires that exact race; a negative param1 matches any race
		/// except its absolute value, so -3 matches every race but 3.
		/// </summary>
		static private bool TargetRace(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
		{
			CSCUnitSDesc desc = CSCGameDB.GetInstance().GetUnitSDesc(battleUnit.resID);
			if (desc == null)
				return false;

			if (mapTargetDesc.param1 >= 0)
			{
				if (desc.race_id == mapTargetDesc.param1)
					return true;
			}
			else if (desc.race_id != -mapTargetDesc.param1)
			{
				return true;
			}
			return false;
		}

		static private bool TargetIsPet(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            CSBattleUnit bu = battleUnit as CSBattleUnit;
            if (bu != null && bu.isPet)
            {
                return true;
            }
			return false;
		}

		static private BuffMappingFuncs GetMappingFunc(int type)
		{
			if (type < 0 || type >= FUNC_MAX_COUNT)
				return null;
			return Funcs[type];
		}

		/// <summary>
		/// The first matching entry wins, so entry order in the data decides between overlapping
		/// conditions.
		/// </summary>
		static public int CalcMappingBuff(CSBattleObj battleUnit, int buffID)
		{
			CSCBuffMapDesc mapDesc = CSCGameDB.GetInstance().GetBuffMapDesc(buffID);
			if(mapDesc!=null){
				CSCBuffMapTargetBuff[] allBuffTargets=mapDesc.target_buffs;
	
				for (int i = 0; i < allBuffTargets.Length; i++)
				{
					if (allBuffTargets[i] == null)
					{
						continue;
					}
	
					BuffMappingFuncs buffMappingFunc = GetMappingFunc(allBuffTargets[i].type);
					if (buffMappingFunc != null && buffMappingFunc(battleUnit, allBuffTargets[i]) == true)
					{
						return allBuffTargets[i].target_buff;
					}
				}
			}


			return buffID;
		}
	}
}
