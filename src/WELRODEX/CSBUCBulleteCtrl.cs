/*
 * Simulates the owner's bullets on a flat map. AllocBullet reuses a removed instance whose
 * keep-frame count has run out, or appends a new one; the caller fills in its fields. Each Update
 * moves live bullets, removes those that would leave the 0 to 699 area or whose fly timer has run
 * out, and sweeps a rectangle along each path through the cell partition to hit the first
 * qualifying unit with the skill stage and its follow-on stages. Removed bullets stay in the list
 * for SVR_BULLET_KEEP_FRAME updates, so lookups by skill instance and uniqID still return their
 * state and hit target.
 */
using System.Collections.Generic;

namespace WELRODEX
{
	/// <summary>
	/// State of one pooled bullet; since instances are reused, any field the caller does not set
	/// keeps the value from its last use.
	/// </summary>
	public class CSBulletInst
	{
		public int uniqID;
		public CSPoint2D pos;
		public CSPoint2D flyDir;
		public bool isRemoved;
		public int teamFilter;
		public int unitFilter;
		public int filterAnd;
		public int hitTargetNetID;
		public double flySpeed;
		public double flyTimer;
		public double radius;
		public double flyHeight;
		public double flyHeightSpeed;
		public SkillInstParam skillHitParam;
		public CSCSkillStageDesc skillStage;
		public int keepFrame;
	}

	public class CSBUCBulleteCtrl : CSBUCBase
    {
		const int SVR_BULLET_KEEP_FRAME = 2;
		List<CSBulletInst> bulletInsts = new List<CSBulletInst>();
        /// <summary>
        /// Scratch buffer that GetUnitsInRect fills with unit IDs; only the first targetCount
        /// entries are valid.
        /// </summary>
        int[] targetsTmp = new int[256];

		//ctor
		public CSBUCBulleteCtrl()
		{
			
		}

		internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);
		}
		internal CSBulletInst AllocBullet()
		{
			for (int i = bulletInsts.Count - 1;i >= 0;i--)
			{
				CSBulletInst inst = bulletInsts[i];
				if(inst.isRemoved && inst.keepFrame <= 0)
				{
					// Only these two fields are reset on reuse; -1 means no unit was hit.
					inst.hitTargetNetID = -1;
					inst.isRemoved = false;
					return inst;
				}
			}
			CSBulletInst newInst = new CSBulletInst();
			bulletInsts.Add(newInst);
			return newInst;
		}
		internal override void Update(double delta)
		{
			base.Update(delta);
            for (int i = bulletInsts.Count - 1;i >= 0;i--)
			{
				CSBulletInst inst = bulletInsts[i];
				// Height advances for removed bullets too.
				inst.flyHeight += inst.flyHeightSpeed * delta;

				if(inst.isRemoved)
				{
					//keep some frames in case of net
					if(inst.keepFrame > 0)
					{
						// With a keep count of 2 the slot lingers for two updates, then its hit
						// target is cleared and AllocBullet may reuse it.
						inst.keepFrame--;
						if(inst.keepFrame <= 0)
						{
							inst.hitTargetNetID = -1;
						}
					}

					continue;
				}
				CSPoint2D newPos = inst.pos + inst.flyDir * inst.flySpeed * delta; 
                // A bullet that would leave the map fires only its follow-on stages, not its main
                // stage: for stage id 500 with effect_num 3, stages 501 and 502 hit the owner
                // itself at the bullet's position, and the loop stops at the first missing id.
                if (newPos.x < 0 || newPos.x > 699 || newPos.y < 0 || newPos.y > 699)
                {
                    //invalid pos 
                    if (inst.skillStage.effect_num > 1)
                    {
                        for (int j = 1;j < inst.skillStage.effect_num;j++)
                        {
                            CSCSkillStageDesc stageDesc_m = CSCGameDB.GetInstance().GetSkillStageDesc(inst.skillStage.id + j);
                            if (stageDesc_m == null)
                                break;
                            CSSkillProc.Hit(inst.skillHitParam, owner as CSBattleUnit, owner as CSBattleUnit, stageDesc_m, inst.pos);
                        }
                    }
                    inst.isRemoved = true;
                    inst.keepFrame = SVR_BULLET_KEEP_FRAME;
                    continue;
                }
                // The rectangle is centred midway between the old and new positions, oriented by
                // flyDir, and sized 2 × radius by the distance moved plus 2 × radius.
                int targetCount = owner.mgr.cellpartition.GetUnitsInRect((inst.pos.x + newPos.x) / 2.0, (inst.pos.y + newPos.y) / 2.0, inst.radius * 2, inst.flySpeed * delta + inst.radius * 2, inst.flyDir.x, inst.flyDir.y, ref targetsTmp, inst.teamFilter, inst.unitFilter, inst.filterAnd);

				if(targetCount > 0)
				{
					//check hit
					for (int j = targetCount - 1;j >= 0;j--)
					{
						int unitId = targetsTmp[j];
						CSBattleUnit targetUnit = owner.mgr.GetUnitByID(unitId);
						// Skips IDs with no unit and units whose attribute 1 is not positive.
						if (targetUnit != null && targetUnit.AttrContainer.GetVal(1) > 0)
						{
							// Units with bit 32 are hit only if the bullet's height band, plus or
							// minus flyHeightSpeed × delta, overlaps the unit's fly_height plus or
							// minus its attribute 40; with fly_height 3, pad 1, bullet height 0.5
							// and no vertical speed, 0.5 is below 2 and the unit is skipped.
							if ((targetUnit.unitFilter & 32) > 0)
							{
								CSCUnitCDesc unitCDesc = CSCGameDB.GetInstance().GetUnitCDesc(targetUnit.GetResID());
								double heightPad = targetUnit.AttrContainer.GetVal(40);
								if (inst.flyHeight + inst.flyHeightSpeed * delta < unitCDesc.fly_height - heightPad || inst.flyHeight - inst.flyHeightSpeed * delta > unitCDesc.fly_height + heightPad)
								{
									continue;
								}
							}
							//hit
							CSSkillProc.Hit(inst.skillHitParam, owner as CSBattleUnit, targetUnit, inst.skillStage, inst.pos);
							//check multi skill stage
							if (inst.skillStage.effect_num > 1)
							{
								for (int k = 1;k < inst.skillStage.effect_num;k++)
								{
									CSCSkillStageDesc stageDesc_m = CSCGameDB.GetInstance().GetSkillStageDesc(inst.skillStage.id + k);
									if (stageDesc_m == null)
										break;
									CSSkillProc.Hit(inst.skillHitParam, owner as CSBattleUnit, targetUnit, stageDesc_m, inst.pos);
								}
							}
							// One hit removes the bullet and ends the search, so each bullet hits
							// at most one unit.
							inst.hitTargetNetID = unitId;
							inst.isRemoved = true;
							inst.keepFrame = SVR_BULLET_KEEP_FRAME;
							break;
						}
					}
				}
				// A bullet that hit something skips the timer check and keeps its position from
				// before the move.
				if(inst.isRemoved)
					continue;
				//check if time up
				if(inst.flyTimer <= 0.0)
				{
					//check multi skill stage
					if (inst.skillStage.effect_num > 1)
					{
						// When the timer runs out the follow-on stages hit the owner itself at the
						// bullet's position, as at the map edge.
						for (int j = 1;j < inst.skillStage.effect_num;j++)
						{
							CSCSkillStageDesc stageDesc_m = CSCGameDB.GetInstance().GetSkillStageDesc(inst.skillStage.id + j);
							if (stageDesc_m == null)
								break;
							CSSkillProc.Hit(inst.skillHitParam, owner as CSBattleUnit, owner as CSBattleUnit, stageDesc_m, inst.pos);
						}
					}
                   inst.isRemoved = true;
                    inst.keepFrame = SVR_BULLET_KEEP_FRAME;
                }
                else
                {
                    // Only a bullet still flying moves to the new position.
                    inst.flyTimer -= delta;
                    inst.pos = newPos;
                }
                bulletInsts[i] = inst;
			}
        }

		/// <summary>
		/// Matches on both uniqID and skill instance index, searching from the end; removed bullets
		/// still in the list are found too. When nothing matches it returns false with speeds at 0
		/// and dir unchanged.
		/// </summary>
		internal bool GetBulletDirAndSpeed(int skillInstIdx, int uniqID, ref CSPoint2D dir, out double speed, out double flyHeightSpeed)
		{
			speed = 0.0;
			flyHeightSpeed = 0.0;
			for (int i = bulletInsts.Count - 1;i >= 0;i--)
			{
				CSBulletInst inst = bulletInsts[i];
				if(inst.uniqID == uniqID && inst.skillHitParam.SkillInstIdx == skillInstIdx)
				{
					dir.x = inst.flyDir.x;
					dir.y = inst.flyDir.y;
					speed = inst.flySpeed;
					flyHeightSpeed = inst.flyHeightSpeed;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Returns true when no bullet matches, so a missing bullet counts as removed with targetID
		/// 0; a removed bullet that hit nothing reports -1.
		/// </summary>
		internal bool BulletReomveNextUpdate(int skillInstIdx, int uniqID, out int targetID)
		{
			targetID = 0;
			for (int i = bulletInsts.Count - 1;i >= 0;i--)
			{
				CSBulletInst inst = bulletInsts[i];
				if(inst.uniqID == uniqID && inst.skillHitParam.SkillInstIdx == skillInstIdx)
				{
					targetID = inst.hitTargetNetID;
					return inst.isRemoved;
				}
			}
			return true;
		}
		/// <summary>
		/// Removed bullets still in the list report valid with their last position; an unknown
		/// bullet gives the origin, height 0 and bulletValid false.
		/// </summary>
		internal CSPoint2D GetBulletPos(int skillInstIdx, int uniqID, out bool bulletValid, out double height)
		{
			for (int i = bulletInsts.Count - 1;i >= 0;i--)
			{
				CSBulletInst inst = bulletInsts[i];
				if(inst.uniqID == uniqID && inst.skillHitParam.SkillInstIdx == skillInstIdx)
				{
					height = inst.flyHeight;
					bulletValid = true;
					return inst.pos;
				}
			}
			height = 0.0;
			bulletValid = false;
			return new CSPoint2D(0, 0);
		}
	}
}
