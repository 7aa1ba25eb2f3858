/*
 * Collects every stage description of a skill by asking the game database for consecutive stage
 * keys until a lookup returns null, and holds one static random generator shared by all callers.
 */
using UnityEngine;
using System.Collections.Generic;
using WELRODEX;

public class U1Helper 
{
	static public List<CSCSkillStageDesc> GetAllSkillStages(int skillID)
	{
		List<CSCSkillStageDesc> allSkillStageList = new List<CSCSkillStageDesc>();
		
		int stageIndex = 1;
		// Stage keys are skillID*100 + stage number, so skill 12 probes 1201, 1202 and so on; the
		// first null ends the list, and any later stage past a gap is never reached.
		CSCSkillStageDesc skillStageDesc = CSCGameDB.GetInstance().GetSkillStageDesc( skillID*100 + stageIndex);
		
		
		while (skillStageDesc!=null)
		{
			allSkillStageList.Add(skillStageDesc);
			stageIndex++;
			skillStageDesc = CSCGameDB.GetInstance().GetSkillStageDesc( skillID*100 + stageIndex);
		}
		return allSkillStageList;
	}

	public static CSRandom ShareRandom = new CSRandom(0);
}
