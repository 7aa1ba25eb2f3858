/*
 * Writes battle events as flat records into a LuaSafePinTB table, with one append method per event
 * kind. PinLuaMessageQueue must hand in the table before any append method runs. Slot 1 of that
 * table is a write cursor. Every method reads the cursor, writes a leading constant and then its
 * fields at consecutive indices, and stores the advanced cursor back into slot 1. Records are
 * therefore packed end to end with no separator and no per-record length. The order of fields and
 * the choice of SetInt or SetDouble for each slot are the whole layout, so changing either shifts
 * what sits at every later index of that record.
 */
namespace WELRODEX
{
	/// <summary>
	/// Keeps the pinned table and, through the base class, the owning unit. Many methods stamp the
	/// owner's netID as the second slot. Others take every ID from their arguments and never read
	/// the owner.
	/// </summary>
	public class CSBUCEventQueue : CSBUCBase
	{
		/// <summary>
		/// The table every append method writes into. It stays unset until PinLuaMessageQueue runs.
		/// Pinning again replaces the reference and does not merge the two tables.
		/// </summary>
		LuaSafePinTB mMessageQueue;

		/// <summary>
		/// Only forwards to the base class and does not touch the queue, so pinning is a separate
		/// step that must also happen before any event is appended.
		/// </summary>
		internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);
		}

		/// <summary>
		/// Stores the reference and nothing else. Slot 1 is not initialised here, so the first
		/// append starts at whatever index slot 1 already holds.
		/// </summary>
		public void PinLuaMessageQueue(LuaSafePinTB ptr)
		{
			this.mMessageQueue = ptr;
		}

		/// <summary>
		/// Two-slot record: the constant, then the owner's netID. For example, if slot 1 holds 5,
		/// the constant goes to 5, the netID to 6, and 7 is stored back into slot 1.
		/// </summary>
		public void LuaCSEID_MOVE()
		{
			int curIdx = mMessageQueue.GetInt(1);

			// Post-increment passes the current index and then advances it, so each write lands
			// one slot after the previous one.
			mMessageQueue.SetInt (curIdx++, 987656);
			mMessageQueue.SetInt (curIdx++, this.owner.netID);

			// The cursor is stored only after all fields are written, and it ends one past the
			// last field.
			mMessageQueue.SetInt (1, curIdx);
		}

		/// <summary>
		/// Six slots: the constant, the owner's netID, stateID, op, layer, and time. Only time is
		/// written with SetDouble.
		/// </summary>
		public void LuaCSEID_SIMPLE_STATE_OP(int stateID, int op, int layer, double time)
		{
			int curIdx = mMessageQueue.GetInt(1);
			mMessageQueue.SetInt (curIdx ++ , 987677);
			mMessageQueue.SetInt (curIdx ++, owner.netID);
			mMessageQueue.SetInt (curIdx ++, stateID);
			mMessageQueue.SetInt (curIdx ++, op);
			mMessageQueue.SetInt (curIdx ++, layer);
			mMessageQueue.SetDouble (curIdx ++, time);

			mMessageQueue.SetInt (1, curIdx);            
		}
			
		/// <summary>
		/// Seven slots: three IDs after the owner's netID, then the two target coordinates as
		/// doubles. If the cursor is 10, targetPosY lands at 16 and slot 1 becomes 17.
		/// </summary>
		public void LuaCSEID_ATTACK(int targetID, int skillID, int skillInstIdx, double targetPosX, double targetPosY)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987657);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);
			this.mMessageQueue.SetInt (curIdx++, targetID);
			this.mMessageQueue.SetInt (curIdx++, skillID);
			this.mMessageQueue.SetInt (curIdx++, skillInstIdx);

			this.mMessageQueue.SetDouble (curIdx++, targetPosX);
			this.mMessageQueue.SetDouble (curIdx++, targetPosY);
			this.mMessageQueue.SetInt (1, curIdx);  
		}

		/// <summary>
		/// All five slots go through SetDouble, including the leading constant and ownerID, which
		/// convert implicitly from int. The ID comes from the argument rather than from the owner.
		/// </summary>
		public void LuaCSEID_TELEPORT_POS(double x, double y, double z, int ownerID)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetDouble (curIdx++, 987743);
			this.mMessageQueue.SetDouble (curIdx++, x);
			this.mMessageQueue.SetDouble (curIdx++, y);
			this.mMessageQueue.SetDouble (curIdx++, z);
			this.mMessageQueue.SetDouble (curIdx++, ownerID);

			this.mMessageQueue.SetInt (1, curIdx);  
		}
			
		/// <summary>
		/// Eleven slots. The order differs from the parameter list: targetNetID comes right after
		/// the constant, then dmg as a double, then casterNetID. The owner is not used.
		/// </summary>
		public void LuaCSEID_ACTION_BE_HIT(
			double dmg,
			int casterNetID, 
			int targetNetID,
			int isBuff,
			int instID,
			int isReflect,
			int casterSkillTypeMod,
			int dropMine,
			int dropGold,
			int hittype )
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987668);
			this.mMessageQueue.SetInt (curIdx++, targetNetID);
			this.mMessageQueue.SetDouble (curIdx++, dmg);
			this.mMessageQueue.SetInt (curIdx++, casterNetID);
			this.mMessageQueue.SetInt (curIdx++, isBuff);
			this.mMessageQueue.SetInt (curIdx++, instID);
			this.mMessageQueue.SetInt (curIdx++, isReflect);
			this.mMessageQueue.SetInt (curIdx++, casterSkillTypeMod);
			this.mMessageQueue.SetInt (curIdx++, dropMine);
			this.mMessageQueue.SetInt (curIdx++, dropGold);
			this.mMessageQueue.SetInt (curIdx++, hittype);

			this.mMessageQueue.SetInt (1, curIdx);  
		}

		/// <summary>
		/// Three slots: the constant, the owner's netID, and the energy amount as a double.
		/// </summary>
		public void LuaCSEID_ADD_EVIL_ENERGY(double evilEnergy)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987705);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);
			this.mMessageQueue.SetDouble (curIdx++, evilEnergy);

			this.mMessageQueue.SetInt (1, curIdx);  
		}
			
		/// <summary>
		/// Ten slots. The leading constant is shared with LuaCSEID_BUFF_OP_REMOVE. The second slot,
		/// 1 here and 3 there, is the only difference in the first two slots of the two layouts.
		/// The owner's netID comes third.
		/// </summary>
		public void LuaCSEID_BUFF_OP_ADD(
			int buffID,
			int buffInstID,
			double time,
			int triggerSkillID,
			int rootCasterID,
			int rootCasterResID,
            int rootCasterPlayerIdx)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987666);
			this.mMessageQueue.SetInt (curIdx++, 1);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);
			this.mMessageQueue.SetInt (curIdx++, buffID);
			this.mMessageQueue.SetInt (curIdx++, buffInstID);
			this.mMessageQueue.SetDouble (curIdx++, time);
			this.mMessageQueue.SetInt (curIdx++, triggerSkillID);
			this.mMessageQueue.SetInt (curIdx++, rootCasterID);
			this.mMessageQueue.SetInt (curIdx++, rootCasterResID);
            this.mMessageQueue.SetInt(curIdx++, rootCasterPlayerIdx);

            // The cursor advances by ten, one for each field written above.
            this.mMessageQueue.SetInt (1, curIdx);  


		}

		/// <summary>
		/// Five slots with the same leading constant as the add form, then 3, the owner's netID,
		/// and the two buff IDs.
		/// </summary>
		public void LuaCSEID_BUFF_OP_REMOVE(int buffID, int buffInstIdx)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987666);
			this.mMessageQueue.SetInt (curIdx++, 3);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);
			this.mMessageQueue.SetInt (curIdx++, buffID);
			this.mMessageQueue.SetInt (curIdx++, buffInstIdx);

			this.mMessageQueue.SetInt (1, curIdx);  
		}

		/// <summary>
		/// Seven slots: the owner's netID and targetID, the two target coordinates as doubles, then
		/// stageID and isBuff as ints.
		/// </summary>
		public void LuaCSEID_SKILL_STAGE_DEC(int targetID, double targetPosX, double targetPosY, int stageID, int isBuff)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987683);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);
			this.mMessageQueue.SetInt (curIdx++, targetID);

			this.mMessageQueue.SetDouble (curIdx++, targetPosX);
			this.mMessageQueue.SetDouble (curIdx++, targetPosY);

			this.mMessageQueue.SetInt (curIdx++, stageID);
			this.mMessageQueue.SetInt (curIdx++, isBuff);

			this.mMessageQueue.SetInt (1, curIdx);  


		}
		/// <summary>
		/// Three slots. The unit ID comes from targetID, not from the owner.
		/// </summary>
		public void LuaCSEID_CHANGE_FLY_HEIGHT(int targetID, double flyHeight)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987712);

			this.mMessageQueue.SetInt (curIdx++, targetID);
			this.mMessageQueue.SetDouble (curIdx++, flyHeight);

			this.mMessageQueue.SetInt (1, curIdx);  
		}
		/// <summary>
		/// Four slots, with the actor taken from the argument. skillInstIdx follows reason.
		/// </summary>
		public void LuaCSEID_SKILL_BREAK(int actorID, int reason, int skillInstIdx)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987665);
			this.mMessageQueue.SetInt (curIdx++, actorID);
			this.mMessageQueue.SetInt (curIdx++, reason);

			this.mMessageQueue.SetInt (curIdx++, skillInstIdx);
			this.mMessageQueue.SetInt (1, curIdx);  
		}
		/// <summary>
		/// Five slots: the ints targetID and scaleID frame two doubles, scalePercent and scaleTime.
		/// </summary>
		public void LuaCSEID_SET_OBJ_SCALE(int targetID, double scalePercent, double scaleTime, int scaleID)
		{
			int curIdx = this.mMessageQueue.GetInt (1);

			this.mMessageQueue.SetInt (curIdx++, 987698);
			this.mMessageQueue.SetInt (curIdx++, targetID);
			this.mMessageQueue.SetDouble (curIdx++, scalePercent);
			this.mMessageQueue.SetDouble (curIdx++, scaleTime);
			this.mMessageQueue.SetInt (curIdx++, scaleID);

			this.mMessageQueue.SetInt (1, curIdx);  
		}
		/// <summary>
		/// Same shape as LuaCSEID_SET_OBJ_SCALE without the percent slot, so four slots under a
		/// different constant.
		/// </summary>
		public void LuaCSEID_RESET_OBJ_SCALE(int targetID, double scaleTime, int scaleID)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt(curIdx++, 987699);
			this.mMessageQueue.SetInt(curIdx++, targetID);
			this.mMessageQueue.SetDouble(curIdx++, scaleTime);
			this.mMessageQueue.SetInt (curIdx++, scaleID);

			this.mMessageQueue.SetInt (1, curIdx);  
		}
		/// <summary>
		/// Four slots: the owner's netID followed by the two int arguments in order.
		/// </summary>
		public void LuaCSEID_SET_OBJ_VISIBLE(int subname, int visible)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt(curIdx++, 987700);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);
			this.mMessageQueue.SetInt (curIdx++, subname);
			this.mMessageQueue.SetInt (curIdx++, visible);

			this.mMessageQueue.SetInt (1, curIdx);  
		}
		/// <summary>
		/// Three slots: the owner's netID first, then the caster's.
		/// </summary>
		public void LuaCSEID_DEAD_FLY_BALL(int casternetID)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt(curIdx++, 987706);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);
			this.mMessageQueue.SetInt (curIdx++, casternetID);

			this.mMessageQueue.SetInt (1, curIdx);  
		}
		/// <summary>
		/// Variable-length record of six slots plus targetCount. skillInstIdx is written before the
		/// count, although it comes after it in the parameter list.
		/// </summary>
		public void LuaCSEID_ATTACK_STAGE(double targetPosX, double targetPosY, CSBattleUnit[] targets,
			int targetCount, int skillInstIdx)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987676);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);

			this.mMessageQueue.SetDouble (curIdx++, targetPosX);
			this.mMessageQueue.SetDouble (curIdx++, targetPosY);
			this.mMessageQueue.SetInt (curIdx++, skillInstIdx);
			this.mMessageQueue.SetInt (curIdx++, targetCount);
			// Reads targets[0] to targets[targetCount-1]. A count larger than the array length
			// throws IndexOutOfRangeException partway through, before slot 1 is updated. A count
			// of 0 writes the zero count and no IDs. For example, with the cursor at 20 and count
			// 3, the count goes to 25, the IDs to 26 to 28, and slot 1 becomes 29.
			for (int i = 0; i < targetCount; i++)
			{
				this.mMessageQueue.SetInt (curIdx++, targets [i].netID);
			}
			this.mMessageQueue.SetInt (1, curIdx);  
		}

		/// <summary>
		/// Three slots: the owner's netID and the weapon ID.
		/// </summary>
		public void LuaCSEID_WEAPON_CHG(int weaponID)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987730);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);
			this.mMessageQueue.SetInt (curIdx++, weaponID);

			this.mMessageQueue.SetInt (1, curIdx);  

		}
		/// <summary>
		/// Five slots: the owner's netID, x and y as doubles, then the int flag.
		/// </summary>
		public void LuaCSEID_ROTATE(double x, double y, int isSmoth)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987714);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);

			this.mMessageQueue.SetDouble (curIdx++, x);
			this.mMessageQueue.SetDouble (curIdx++, y);
			this.mMessageQueue.SetInt (curIdx++, isSmoth);

			this.mMessageQueue.SetInt (1, curIdx);  

		}

		/// <summary>
		/// Three slots, with the int argument after the owner's netID.
		/// </summary>
		public void LuaCSEID_HIDE_HEALTH_BAR(int apear)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987718);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);
			this.mMessageQueue.SetInt (curIdx++, apear);

			this.mMessageQueue.SetInt (1, curIdx); 
		}

		/// <summary>
		/// Three slots: the owner's netID and the flag argument.
		/// </summary>
		public void LuaCSEID_UNIT_DISAPPEAR_TO_ENEMY( int disappearToAll )
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987686);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);
			this.mMessageQueue.SetInt (curIdx++, disappearToAll);

			this.mMessageQueue.SetInt (1, curIdx); 
		}

		/// <summary>
		/// Four slots taken entirely from the arguments, in order slotID, targetNetID, teamIdx. The
		/// owner is not used.
		/// </summary>
		public void LuaCSEID_TEAM_IDX_CHANGE(int slotID, int targetNetID, int teamIdx)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987697);
			this.mMessageQueue.SetInt (curIdx++, slotID);
			this.mMessageQueue.SetInt (curIdx++, targetNetID);
			this.mMessageQueue.SetInt (curIdx++, teamIdx);

			this.mMessageQueue.SetInt (1, curIdx);
		}

		/// <summary>
		/// The netID parameter, not the owner's, fills the second slot.
		/// </summary>
		public void LuaCSEID_EXECUTE_AI_NODE(int netID, int nodeID)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987722);
			this.mMessageQueue.SetInt (curIdx++, netID);
			this.mMessageQueue.SetInt (curIdx++, nodeID);
			this.mMessageQueue.SetInt (1, curIdx);
		}

		/// <summary>
		/// Three slots: the owner's netID and the index.
		/// </summary>
		public void LuaCSEID_SET_INVISIBLE_MAT_INDEX(int index)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987725);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);
			this.mMessageQueue.SetInt (curIdx++, index);
			this.mMessageQueue.SetInt (1, curIdx);
		}

		/// <summary>
		/// Four slots: the owner's netID, the old target, then the new target. This is the same
		/// shape as LuaCSEID_TARGET_CHG, under another constant.
		/// </summary>
		public void LuaCSEID_HERO_TARGET_CHG(int oldTarget, int newTarget)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987733);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);
			this.mMessageQueue.SetInt (curIdx++, oldTarget);
			this.mMessageQueue.SetInt (curIdx++, newTarget);
			this.mMessageQueue.SetInt (1, curIdx);
		}

		/// <summary>
		/// Two slots, with the target ID taken from the argument.
		/// </summary>
		public void LuaCSEID_HERO_REACH_INTERACT_TARGET(int targetNetID)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987736);
			this.mMessageQueue.SetInt (curIdx++, targetNetID);
			this.mMessageQueue.SetInt (1, curIdx);
		}

		/// <summary>
		/// Three slots: the two levels in parameter order, with no owner ID.
		/// </summary>
		public void LuaCSEID_GATHER_LOW_LEVEL(int skilllevel ,int targetlevel )
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987739);
			this.mMessageQueue.SetInt (curIdx++, skilllevel);
			this.mMessageQueue.SetInt (curIdx++, targetlevel);
			this.mMessageQueue.SetInt (1, curIdx);
		}

		/// <summary>
		/// Two slots carrying only the owner's netID. LuaCSEID_RESET_TARGET_POS below has the same
		/// shape with the next constant.
		/// </summary>
		public void LuaCSEID_SET_TARGET_POS(  )
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987748 );
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);

			this.mMessageQueue.SetInt (1, curIdx);
		}

		public void LuaCSEID_RESET_TARGET_POS(  )
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987749 );
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);

			this.mMessageQueue.SetInt (1, curIdx);
		}

		/// <summary>
		/// Four slots, laid out like LuaCSEID_HERO_TARGET_CHG.
		/// </summary>
		public void LuaCSEID_TARGET_CHG(int oldTarget, int newTarget)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987750);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);
			this.mMessageQueue.SetInt (curIdx++, oldTarget);
			this.mMessageQueue.SetInt (curIdx++, newTarget);
			this.mMessageQueue.SetInt (1, curIdx);
		}

		/// <summary>
		/// Four slots: the owner's netID, the attacker's netID, then the skill ID.
		/// </summary>
		public void LuaUnitDead(int attackerlatestNetID, int skillID)
		{
			int curIdx = this.mMessageQueue.GetInt (1);
			this.mMessageQueue.SetInt (curIdx++, 987858);
			this.mMessageQueue.SetInt (curIdx++, this.owner.netID);
			this.mMessageQueue.SetInt (curIdx++, attackerlatestNetID);
			this.mMessageQueue.SetInt (curIdx++, skillID);

			this.mMessageQueue.SetInt (1, curIdx);  
		}

        /// <summary>
        /// Two slots carrying only the owner's netID.
        /// </summary>
        public void LuaBuffAdd()
        {
            int curIdx = this.mMessageQueue.GetInt(1);
            this.mMessageQueue.SetInt(curIdx++, 987856);
            this.mMessageQueue.SetInt(curIdx++, this.owner.netID);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Three slots with no owner ID, only the two buff identifiers.
        /// </summary>
        public void LuaBuffRemove(int buffID, int buffInstID)
        {
            int curIdx = this.mMessageQueue.GetInt(1);
            this.mMessageQueue.SetInt(curIdx++, 987857);
            this.mMessageQueue.SetInt(curIdx++, buffID);
            this.mMessageQueue.SetInt(curIdx++, buffInstID);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Two slots carrying only the owner's netID.
        /// </summary>
        public void LuaCastBestSkill()
        {
            int curIdx = this.mMessageQueue.GetInt(1);
            this.mMessageQueue.SetInt(curIdx++, 987855);
            this.mMessageQueue.SetInt(curIdx++, owner.netID);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Seven slots, laid out like LuaCSEID_SKILL_STAGE_DEC except that the last two ints are
        /// stageDescID and skillInstIdx.
        /// </summary>
        public void LuaSkillEffApplyBySkill(int targetID, double targetPosX, double targetPosY, int stageDescID, int skillInstIdx)
        {
            int curIdx = this.mMessageQueue.GetInt(1);
            this.mMessageQueue.SetInt(curIdx++, 987862);
            this.mMessageQueue.SetInt(curIdx++, this.owner.netID);
            this.mMessageQueue.SetInt(curIdx++, targetID);

            this.mMessageQueue.SetDouble(curIdx++, targetPosX);
            this.mMessageQueue.SetDouble(curIdx++, targetPosY);

            this.mMessageQueue.SetInt(curIdx++, stageDescID);
            this.mMessageQueue.SetInt(curIdx++, skillInstIdx);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Five slots, all ints: the owner's netID, targetID, buffID, and buffEffectIdx.
        /// </summary>
        public void LuaSkillEffApplyByBuff(int targetID, int buffID, int buffEffectIdx)
        {
            int curIdx = this.mMessageQueue.GetInt(1);
            this.mMessageQueue.SetInt(curIdx++, 987863);
            this.mMessageQueue.SetInt(curIdx++, this.owner.netID);
            this.mMessageQueue.SetInt(curIdx++, targetID);

            this.mMessageQueue.SetInt(curIdx++, buffID);

            this.mMessageQueue.SetInt(curIdx++, buffEffectIdx);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Three slots: the owner's netID and targetID.
        /// </summary>
        public void LuaSkillEffRemoveByBuff(int targetID)
        {
            int curIdx = this.mMessageQueue.GetInt(1);
            this.mMessageQueue.SetInt(curIdx++, 987864);
            this.mMessageQueue.SetInt(curIdx++, this.owner.netID);
            this.mMessageQueue.SetInt(curIdx++, targetID);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Sixteen slots whatever the input. The eighth slot depends on playerIdx, and the buff IDs
        /// come after it even though they precede it in the parameter list.
        /// </summary>
        public void LuaSpawnUnitReal(int resID, CSPoint2D bornPos, double lifeTime, int summonSkillCasterID, int buffID1, int buffID2, int playerIdx, int inheritAttrID, double inheritAttrVal, double inheritAttrRatio, int additionAttrID, double additionAttrVal, double additionAttrRatio)
        {
            int curIdx = this.mMessageQueue.GetInt(1);
            this.mMessageQueue.SetInt(curIdx++, 987865);
            this.mMessageQueue.SetInt(curIdx++, this.owner.netID);

            this.mMessageQueue.SetInt(curIdx++, resID);
            this.mMessageQueue.SetDouble(curIdx++, bornPos.x);
            this.mMessageQueue.SetDouble(curIdx++, bornPos.y);

            this.mMessageQueue.SetDouble(curIdx++, lifeTime);
            this.mMessageQueue.SetInt(curIdx++, summonSkillCasterID);
            // When playerIdx is 0, the value that the owner's AttrContainer returns for key 83 is
            // written as a double. Otherwise playerIdx itself is written as an int. Either way
            // exactly one slot is used.
            if (playerIdx == 0)
            {
                this.mMessageQueue.SetDouble(curIdx++, this.owner.AttrContainer.GetVal(83));
            }
            else
            {
                this.mMessageQueue.SetInt(curIdx++, playerIdx);
            }
            this.mMessageQueue.SetInt(curIdx++, buffID1);
            this.mMessageQueue.SetInt(curIdx++, buffID2);

            // Each attribute group is an int ID followed by two doubles, the value and the ratio.
            // The inherit group comes before the addition group.
            this.mMessageQueue.SetInt(curIdx++, inheritAttrID);
            this.mMessageQueue.SetDouble(curIdx++, inheritAttrVal);
            this.mMessageQueue.SetDouble(curIdx++, inheritAttrRatio);

            this.mMessageQueue.SetInt(curIdx++, additionAttrID);
            this.mMessageQueue.SetDouble(curIdx++, additionAttrVal);
            this.mMessageQueue.SetDouble(curIdx++, additionAttrRatio);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Ten slots with no owner ID. The caster arrives as casterId. The position and direction
        /// are each split into x then y doubles around the two team and index ints.
        /// </summary>
        public void LuaSpawnSpellfield(CSPoint2D bornPos, int teamIdx, int idxInCSharp, CSPoint2D dir, int casterId, int targetResID, int noHeight)
        {
            int curIdx = this.mMessageQueue.GetInt(1);
            this.mMessageQueue.SetInt(curIdx++, 987866);

            this.mMessageQueue.SetDouble(curIdx++, bornPos.x);
            this.mMessageQueue.SetDouble(curIdx++, bornPos.y);

            this.mMessageQueue.SetInt(curIdx++, teamIdx);
            this.mMessageQueue.SetInt(curIdx++, idxInCSharp);

            this.mMessageQueue.SetDouble(curIdx++, dir.x);
            this.mMessageQueue.SetDouble(curIdx++, dir.y);
            this.mMessageQueue.SetInt(curIdx++, casterId);
            this.mMessageQueue.SetInt(curIdx++, targetResID);
            this.mMessageQueue.SetInt(curIdx++, noHeight);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Two slots, with the netID taken from the argument.
        /// </summary>
        public void LuaDestroySpellfield(int netID)
        {
            int curIdx = this.mMessageQueue.GetInt(1);
            this.mMessageQueue.SetInt(curIdx++, 987867);
            this.mMessageQueue.SetInt(curIdx++, netID);
            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Nine slots. areaType comes before the owner's netID, which is the reverse of most
        /// records here. The last three slots are target x, target y, and radius as doubles.
        /// </summary>
        public void LuaAddBattleArea(int areaType, int followOwner, double time, int removeOnOwnerDead, double targetX, double targetY, double areaRadius)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987868);
            this.mMessageQueue.SetInt(curIdx++, areaType);
            this.mMessageQueue.SetInt(curIdx++, this.owner.netID);

            this.mMessageQueue.SetInt(curIdx++, followOwner);
            this.mMessageQueue.SetDouble(curIdx++, time);
            this.mMessageQueue.SetInt(curIdx++, removeOnOwnerDead);

            this.mMessageQueue.SetDouble(curIdx++, targetX);
            this.mMessageQueue.SetDouble(curIdx++, targetY);
            this.mMessageQueue.SetDouble(curIdx++, areaRadius);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Five slots: the two IDs as ints, then dmg and mod as doubles.
        /// </summary>
        public void LuaRecordDamage(int casterID, int targetID, double dmg, double mod)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987869);
            this.mMessageQueue.SetInt(curIdx++, casterID);
            this.mMessageQueue.SetInt(curIdx++, targetID);
            this.mMessageQueue.SetDouble(curIdx++, dmg);
            this.mMessageQueue.SetDouble(curIdx++, mod);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Five slots: the owner's netID followed by the three int arguments in order.
        /// </summary>
        public void LuaUnitSuicide(int suicideReason, int deadEffectID, int skillID)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987870);
            this.mMessageQueue.SetInt(curIdx++, this.owner.netID);

            this.mMessageQueue.SetInt(curIdx++, suicideReason);
            this.mMessageQueue.SetInt(curIdx++, deadEffectID);
            this.mMessageQueue.SetInt(curIdx++, skillID);

            this.mMessageQueue.SetInt(1, curIdx);
        }
		/// <summary>
		/// Four slots: the owner's netID, skillID, and the visible flag.
		/// LuaChangeUnitIvisibleByBuff has the same shape with buffID.
		/// </summary>
		public void LuaChangeUnitIvisibleBySkill(int skillID, int visible)
		{
			int curIdx = this.mMessageQueue.GetInt(1);

			this.mMessageQueue.SetInt(curIdx++, 987875);
			this.mMessageQueue.SetInt(curIdx++, this.owner.netID);

			this.mMessageQueue.SetInt(curIdx++,skillID);
			this.mMessageQueue.SetInt(curIdx++,visible);
		
			this.mMessageQueue.SetInt(1, curIdx);
		}

		public void LuaChangeUnitIvisibleByBuff(int buffID, int visible)
		{
			int curIdx = this.mMessageQueue.GetInt(1);
			this.mMessageQueue.SetInt(curIdx++, 987876);
			this.mMessageQueue.SetInt(curIdx++, this.owner.netID);

			this.mMessageQueue.SetInt(curIdx++,buffID);
			this.mMessageQueue.SetInt(curIdx++,visible);

			this.mMessageQueue.SetInt(1, curIdx);
		}

		/// <summary>
		/// Three slots: the owner's netID and the id argument.
		/// </summary>
		public void LuaRemoveUnitIvisibleByBuff(int id)
		{
			int curIdx = this.mMessageQueue.GetInt(1);

			this.mMessageQueue.SetInt(curIdx++, 987877);
			this.mMessageQueue.SetInt(curIdx++, this.owner.netID);

			this.mMessageQueue.SetInt(curIdx++,id);

			this.mMessageQueue.SetInt(1, curIdx);
		}

        /// <summary>
        /// Four slots with no owner ID: playerIdx, skillID, targetID. LuaCommanderSkillProc below
        /// has the same shape with stageType last.
        /// </summary>
        public void LuaCommanderSkillStage(int playerIdx, int skillID,  int targetID)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987872);

            this.mMessageQueue.SetInt(curIdx++, playerIdx);
            this.mMessageQueue.SetInt(curIdx++, skillID);
            this.mMessageQueue.SetInt(curIdx++, targetID);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        public void LuaCommanderSkillProc(int playerIdx, int skillID, int stageType)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987873);

            this.mMessageQueue.SetInt(curIdx++, playerIdx);
            this.mMessageQueue.SetInt(curIdx++, skillID);
            this.mMessageQueue.SetInt(curIdx++, stageType);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Four slots from the arguments only, with the target before the caster and the isAdd flag
        /// last.
        /// </summary>
        public void LuaOnMindCtrl(int targetNetID, int casterNetID, int isAdd)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987878);

            this.mMessageQueue.SetInt(curIdx++, targetNetID);
            this.mMessageQueue.SetInt(curIdx++, casterNetID);
            this.mMessageQueue.SetInt(curIdx++, isAdd);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Four slots: the target's netID, then beforeHP and damage as doubles.
        /// </summary>
        public void LuaOnNeutralUnitDamage(int targetNetID, double beforeHP, double damage)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987879);
            this.mMessageQueue.SetInt(curIdx++, targetNetID);

            this.mMessageQueue.SetDouble(curIdx++, beforeHP);
            this.mMessageQueue.SetDouble(curIdx++, damage);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Eleven slots: playerIdx and stateid as ints, lifeTime and six parameters as seven
        /// consecutive doubles, then isTeam as an int.
        /// </summary>
        public void LuaSkillEffectSetPlayerState(int playerIdx, int stateid, double lifeTime, double param1, double param2, double param3, double param4, double param5, double param6, int isTeam)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987880);

            this.mMessageQueue.SetInt(curIdx++, playerIdx);
            this.mMessageQueue.SetInt(curIdx++, stateid);

            this.mMessageQueue.SetDouble(curIdx++, lifeTime);
            this.mMessageQueue.SetDouble(curIdx++, param1);
            this.mMessageQueue.SetDouble(curIdx++, param2);
            this.mMessageQueue.SetDouble(curIdx++, param3);
            this.mMessageQueue.SetDouble(curIdx++, param4);
            this.mMessageQueue.SetDouble(curIdx++, param5);
            this.mMessageQueue.SetDouble(curIdx++, param6);
            this.mMessageQueue.SetInt(curIdx++, isTeam);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Four slots: playerIdx, then the position as two doubles.
        /// </summary>
        public void LuaClientBornPos(int playerIdx, double posX, double posY)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987881);

            this.mMessageQueue.SetInt(curIdx++, playerIdx);

            this.mMessageQueue.SetDouble(curIdx++, posX);
            this.mMessageQueue.SetDouble(curIdx++, posY);


            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Nineteen slots. limit is written before removeOnUnitDead, the reverse of the parameter
        /// order. The bool becomes 1 or 0 because the table is written only through SetInt and
        /// SetDouble.
        /// </summary>
        public void LuaSummonBattleUnit(int resID, CSPoint2D bornPos, CSPoint2D bornPosOffset, int spawnSkillID, 
            int summonSkillCasterID, int buffID1, int buffID2, bool removeOnUnitDead, int limit, int inheritAttrID, 
            double inheritAttrVal, double inheritAttrRatio, int additionAttrID, double additionAttrVal, double additionAttrRatio)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987882);
            this.mMessageQueue.SetInt(curIdx++, this.owner.netID);
            this.mMessageQueue.SetInt(curIdx++, resID);

            this.mMessageQueue.SetDouble(curIdx++, bornPos.x);
            this.mMessageQueue.SetDouble(curIdx++, bornPos.y);
            this.mMessageQueue.SetDouble(curIdx++, bornPosOffset.x);
            this.mMessageQueue.SetDouble(curIdx++, bornPosOffset.y);

            this.mMessageQueue.SetInt(curIdx++, spawnSkillID);
            this.mMessageQueue.SetInt(curIdx++, summonSkillCasterID);

            this.mMessageQueue.SetInt(curIdx++, buffID1);
            this.mMessageQueue.SetInt(curIdx++, buffID2);
            this.mMessageQueue.SetInt(curIdx++, limit);
            this.mMessageQueue.SetInt(curIdx++, removeOnUnitDead ? 1 : 0);

            this.mMessageQueue.SetInt(curIdx++, inheritAttrID);
            this.mMessageQueue.SetDouble(curIdx++, inheritAttrVal);
            this.mMessageQueue.SetDouble(curIdx++, inheritAttrRatio);

            this.mMessageQueue.SetInt(curIdx++, additionAttrID);
            this.mMessageQueue.SetDouble(curIdx++, additionAttrVal);
            this.mMessageQueue.SetDouble(curIdx++, additionAttrRatio);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Eight slots: the owner's netID and resID, the position as two doubles, the two buff IDs,
        /// and casterID.
        /// </summary>
        public void LuaSummonNeutralUnit(int resID, CSPoint2D bornPos, int buffID1, int buffID2, int casterID)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987883);
            this.mMessageQueue.SetInt(curIdx++, this.owner.netID);
            this.mMessageQueue.SetInt(curIdx++, resID);

            this.mMessageQueue.SetDouble(curIdx++, bornPos.x);
            this.mMessageQueue.SetDouble(curIdx++, bornPos.y);

            this.mMessageQueue.SetInt(curIdx++, buffID1);
            this.mMessageQueue.SetInt(curIdx++, buffID2);
            this.mMessageQueue.SetInt(curIdx++, casterID);

            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Three slots: the owner's netID and the resource ID.
        /// </summary>
        public void LuaDestroyMySummons(int resID)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987884);
            this.mMessageQueue.SetInt(curIdx++, this.owner.netID);
            this.mMessageQueue.SetInt(curIdx++, resID);
            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Three slots: the owner's netID and the reason code.
        /// </summary>
        public void LuaUnitSetReasonCauseDeath(int reason)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987886);
            this.mMessageQueue.SetInt(curIdx++, this.owner.netID);
            this.mMessageQueue.SetInt(curIdx++, reason);
            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Three slots from the arguments only, caster before attacker.
        /// </summary>
        public void LuaUnitSetAttacker(int casterID, int attackerID)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987887);
            this.mMessageQueue.SetInt(curIdx++, casterID);
            this.mMessageQueue.SetInt(curIdx++, attackerID);
            this.mMessageQueue.SetInt(1, curIdx);
        }

        /// <summary>
        /// Three slots with no unit ID: the constant, then x and z as doubles.
        /// </summary>
        public void LuaCastTeleportSkill(double x, double z)
        {
            int curIdx = this.mMessageQueue.GetInt(1);

            this.mMessageQueue.SetInt(curIdx++, 987888);
            this.mMessageQueue.SetDouble(curIdx++, x);
            this.mMessageQueue.SetDouble(curIdx++, z);
            this.mMessageQueue.SetInt(1, curIdx);
        }
    }
}
