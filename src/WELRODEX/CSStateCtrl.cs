/*
 * Keeps a unit's state flags in its shared Lua data in step with unit messages, and manages two
 * further kinds of state. Simple states are stack counts in the shared table; each gain or loss is
 * announced by a unit message and a Lua event. Special states are flags paired with a buff whose
 * id is the state plus 100. Their level, data and remaining time are kept here, so Update can
 * clear the flag once the timer runs out.
 */
using System.Collections.Generic;

namespace WELRODEX
{
	public class CSStateCtrl : CSBUCBase
	{
        public class SpecialStateData
		{
			public int id;
			public int level;
			public double timer;
            /// <summary>
            /// Extra values for the state, read 1-based through GetSpecialStateData.
            /// TriggerSpecialState stores data1 in the first entry.
            /// </summary>
            public List<int> data = new List<int>();
		}

		private CSBUCLuaSharedData mLuaData;

		private Dictionary<int, SpecialStateData> specialStateDatas = new Dictionary<int, SpecialStateData>();
        /// <summary>
        /// Reused on each update to hold expired keys, because removing from a Dictionary while
        /// enumerating it throws.
        /// </summary>
        private List<int> _tmpRmArray = new List<int>();

		public CSStateCtrl()
		{
		}

		internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);
			mLuaData = owner.LuaData;
		}

		internal override void Update(double delta)
		{
			base.Update(delta);
            _tmpRmArray.Clear();
			foreach (var v in specialStateDatas)
			{
				// The timer counts down by delta, and the entry expires at or below zero.
				v.Value.timer -= delta;
				if (v.Value.timer <= 0)
				{
					_tmpRmArray.Add(v.Key);
				}
			}
            for(int i = 0; i < _tmpRmArray.Count; ++i)
            {
                specialStateDatas.Remove(_tmpRmArray[i]);
                mLuaData.SpecialStateRemove(_tmpRmArray[i]);
            }
		}
		private void SetState(int state, double time)
		{
			mLuaData.UnitStateSet(state);
		}

		private void RemoveState(int state)
		{
			mLuaData.UnitStateRemove(state);
		}

		public bool HasState(int state)
		{
			return mLuaData.HasState(state);
		}
		
		private void ClearSimpleState()
		{
		}

		internal override void OnMessage(int msg, System.Object param)
		{
			// Each message turns unit state flags on or off. Messages 53, 62 and 49 are matched by
			// their number.
			switch (msg)
			{
				case CSBUCMsgType.UNIT_MS_BEGIN_MOVE:		//移动的通知，相当于State_Move
					SetState(CSDefine.UNIT_STATE_MOVE, -1);
					RemoveState(CSDefine.UNIT_STATE_STAND);
					RemoveState(CSDefine.UNIT_STATE_PAUSE);
					break;
				case CSBUCMsgType.UNIT_MS_END_MOVE:		//停止移动的通知，相当于State_Stand
					RemoveState(CSDefine.UNIT_STATE_MOVE);
					RemoveState(CSDefine.UNIT_STATE_PAUSE);
					break;
				case CSBUCMsgType.UNIT_COUNT_ATK_SPEED:
					SetState(CSDefine.UNIT_STATE_STAND, -1);
					RemoveState(CSDefine.UNIT_STATE_PAUSE);
					break;
				case CSBUCMsgType.UNIT_SKILL_FORBID_CHG:
					SetState(CSDefine.UNIT_STATE_STAND, -1);
					break;
				case CSBUCMsgType.UNIT_SKILL_EX_FORBID_CHG:
					SetState(CSDefine.UNIT_STATE_STAND, -1);
					break;
				case CSBUCMsgType.UNIT_SKILL_FORBID_CLEAR_CHG: // 技能恢复之后设置站立
					SetState(CSDefine.UNIT_STATE_STAND, -1);
					break;
				case 53:
					SetState(CSDefine.UNIT_STATE_STAND, -1);
					break;
				case CSBUCMsgType.UNIT_SKILL_INTERRUPTED:
					RemoveState(CSDefine.UNIT_STATE_STAND);
					RemoveState(CSDefine.UNIT_STATE_MOVE);
					ClearSimpleState();
					break;
				case CSBUCMsgType.UNIT_CHASE_PAUSE:
					RemoveState(CSDefine.UNIT_STATE_STAND);
					break;
				case CSBUCMsgType.UNIT_TARGET_CHG:
					// The select-target event fires only when the flag is not yet set and the
					// target is real. The target-changed event fires on every UNIT_TARGET_CHG.
					// param must be a CSBUCMsgParamTargetChg, or the cast throws.
					var chgMsg = (CSBUCMsgParamTargetChg)param;
					//触发选定目标后的动作，这里比较不是很好, 最主要应该是普通攻击
					if(!HasState(CSDefine.UNIT_STATE_SELECT_TARGET) && !chgMsg.notRealtarget)
					{
						SetState(CSDefine.UNIT_STATE_SELECT_TARGET, -1);
						(owner as CSBattleUnit).SkillInstPool.NoticeTriggerSkill((int)CSSubLuaEvent.LuaCS_UNIT_EID_SELECT_TARGET);
					}
					(owner as CSBattleUnit).SkillInstPool.NoticeTriggerSkill((int)CSSubLuaEvent.LuaCS_UNIT_EID_TARGET_CHANGED);

					break;
				case CSBUCMsgType.UNIT_MU_BEGAN:
					RemoveState(CSDefine.UNIT_STATE_STAND);
					SetState(CSDefine.UNIT_STATE_SKILLING, -1);
					break;
				case CSBUCMsgType.UNIT_MS_CHASE_BEGAN:
					SetState(CSDefine.UNIT_STATE_STAND, -1);
					break;
				case CSBUCMsgType.UNIT_MU_END:
					RemoveState(CSDefine.UNIT_STATE_SKILLING);
					break;
				case CSBUCMsgType.UNIT_NULLIFIED_CHG:
					SetState(CSDefine.UNIT_STATE_STAND, -1);
					break;
				case 62:
					SetState(CSDefine.UNIT_STATE_PAUSE, -1);
					break;
				case CSBUCMsgType.UNIT_TRANSFERAL_CHG:
					SetState(CSDefine.UNIT_STATE_TRANSFERAL, -1);
					break;
				case 49:
					RemoveState(CSDefine.UNIT_STATE_PAUSE);
					break;
			}
		}

		public void SetSimpleState(int stateID, double time)
		{
			// The count is read, incremented and written back, and both notifications carry the
			// new count. If the id is out of range or writes are disabled, the read gives 0 and
			// the write is dropped, yet both notifications still go out with a count of 1.
			int stackCount = mLuaData.SimpleStateGet(stateID);
			mLuaData.SimpleStateSet(stateID, stackCount+1);
			owner.SendMsg(CSBUCMsgType.UNIT_SIMPLE_STATE_CHG, CSBUCMsgParamSimpStateOP.Alloc(stateID, true));
			owner.EventQueue.LuaCSEID_SIMPLE_STATE_OP(stateID, CSSubLuaDefine.LuaCS_SIMSTATE_OPT_GAIN, stackCount+1, time);
		}

		public void RemoveSimpleState(int stateID, bool removeAll = false)
		{
			int stackCount = mLuaData.SimpleStateGet(stateID);
			if (removeAll)
			{
				mLuaData.SimpleStateSet(stateID, 0);
			}
			else
			{
				if (stackCount > 0)
					mLuaData.SimpleStateSet(stateID, stackCount-1);
			}

			// The change message with false is sent only when no stack is left, but the Lua lost
			// event goes out on every call with count 0 and time 0. For example, removing one of 2
			// stacks leaves 1, so no message is sent but Lua still gets a lost event.
			if (!HasSimpleState(stateID))
			{
				owner.SendMsg(CSBUCMsgType.UNIT_SIMPLE_STATE_CHG, CSBUCMsgParamSimpStateOP.Alloc(stateID, false));
			}
			double time = 0;
			owner.EventQueue.LuaCSEID_SIMPLE_STATE_OP(stateID, CSSubLuaDefine.LuaCS_SIMSTATE_OPT_LOST, 0, time);
		}
		public void RemoveTransferState()
		{
			RemoveState(CSDefine.UNIT_STATE_TRANSFERAL);
		}

		public bool HasSimpleState(int stateID)
		{
			return mLuaData.HasSimpleState(stateID);
		}

        public static int SpecialStateID2SpecialStateBuff(int state)
        {
            // For example, special state 3 uses buff 103.
            return state + 100;
        }

        public int GetSpecialStateData(int state, int idx)
        {
            // idx is 1-based, so idx 1 returns the first stored value. Unknown states and
            // out-of-range indices return 0.
            if (specialStateDatas.ContainsKey(state) && idx > 0 && idx <= specialStateDatas[state].data.Count)
            {
                return specialStateDatas[state].data[idx-1];
            }
            return 0;
        }

		public void TriggerSpecialState(int state, double time, CSBattleObj caster, int level, int data1)
		{
			// Without a caster nothing is set, not even the flag.
			if (caster == null)
			{
				return;
			}
			mLuaData.SpecialStateSet(state);
			if (!specialStateDatas.ContainsKey(state))
			{
				SpecialStateData ssdate = new SpecialStateData();
				ssdate.id = state;
                ssdate.data.Add(data1);
				ssdate.level = level;
				ssdate.timer = time;
				specialStateDatas.Add(state, ssdate);
				owner.BuffCtrl.AddBuff(SpecialStateID2SpecialStateBuff(state), time, caster, caster.netID, -1, 1);
			}
			else
			{
				// 需要起一个新的buff
				if (level > specialStateDatas[state].level)
				{
					// Only a strictly higher level replaces the data, restarts the timer and
					// re-adds the buff; a same or lower level leaves the running state and its
					// time unchanged. For example, with level 2 active for 3 s, a level 3 trigger
					// for 5 s sets the timer to 5 and removes the buff before adding it again.
					specialStateDatas[state].level = level;
                    specialStateDatas[state].data[0] = data1;
					specialStateDatas[state].timer = time;
					int buffid = SpecialStateID2SpecialStateBuff(state);
					owner.BuffCtrl.RemoveBuff(buffid, 1);
					owner.BuffCtrl.AddBuff(SpecialStateID2SpecialStateBuff(state), time, caster, caster.netID, -1, 1);
				}
			}
		}
	}
}
