/*
 * Holds a unit's or spell field's battle data in LuaSafePinTB tables that both C# and Lua read,
 * one table each for attributes, state flags, movement, buffs, multi-target results, the skill
 * pool and an event queue. One of the two Init methods must run first, because they create the
 * tables. Every setter except SetHeroBulletNum returns silently once DisableWrite has been called,
 * while getters keep reading. The attribute and state accessors return 0 or false for ids outside
 * their table instead of throwing.
 */
namespace WELRODEX
{
	public class CSBUCLuaSharedData
	{
		private bool isBuilding;
		private LuaSafePinTB mArrUnitAttrs;
        private LuaSafePinTB mArrUnitAttrsTrd;
        private LuaSafePinTB mArrUnitStates;
        private LuaSafePinTB mArrUnitSimpleStates;
        private LuaSafePinTB mArrUnitSpecialStates;
        private LuaSafePinTB mMovementData;
        private LuaSafePinTB mTargetProcData;
        private LuaSafePinTB mCurBuffData;
        private LuaSafePinTB mBuffAddData;
		private LuaSafePinTB mPetCageData;
		private LuaSafePinTB mSkillInstPoolData;
        private LuaSafePinTB mCSharpEventQueue;

        private LuaSafePinTB mMultTargetProcData;

        private LuaSafePinTB mCurBulletData;

		private bool mDisableWrite;

		public CSBUCLuaSharedData()
		{
			
		}

		public void SetIsBuilding(bool isBuilding)
		{
			this.isBuilding = isBuilding;
		}

		public void InitPinLuaTable()
		{
			// Re-initializing makes a frozen instance writable again. Each table gets its size
			// from CSTBConst and its index from BUCLuaSharedDataIdx.
			mDisableWrite = false;
            mArrUnitAttrs = new LuaSafePinTB(CSTBConst.unitAttrSize, (int)BUCLuaSharedDataIdx.UNIT_ATTRS);
            mArrUnitAttrsTrd = new LuaSafePinTB(CSTBConst.unitAttrSizeTrd, (int)BUCLuaSharedDataIdx.UNIT_ATTRS_TRD);
            mArrUnitStates = new LuaSafePinTB(CSTBConst.unitStateSize, (int)BUCLuaSharedDataIdx.UNIT_STATES);
            mArrUnitSimpleStates = new LuaSafePinTB(CSTBConst.unitSimpleStateSize, (int)BUCLuaSharedDataIdx.SIMPLE_STATES);
            mArrUnitSpecialStates = new LuaSafePinTB(CSTBConst.unitSpecialStateSize, (int)BUCLuaSharedDataIdx.SPECIAL_STATES);
            mMovementData = new LuaSafePinTB(CSTBConst.movementDataSize, (int)BUCLuaSharedDataIdx.MOVEMENT);
			mTargetProcData = new LuaSafePinTB(CSTBConst.targetProcSize, (int)BUCLuaSharedDataIdx.TARGET_PROC);
            mMultTargetProcData = new LuaSafePinTB(CSTBConst.multTargetProcSize, (int)BUCLuaSharedDataIdx.MULTTARGET_PROC);
			mCurBuffData = new LuaSafePinTB(CSTBConst.currentBufferSize, (int)BUCLuaSharedDataIdx.CURRENT_BUFFERS);
            mCurBulletData = new LuaSafePinTB(CSTBConst.bulletShareSize, (int)BUCLuaSharedDataIdx.BULLET_SHARE);
			mSkillInstPoolData = new LuaSafePinTB(CSTBConst.shareSkillObjSize, (int)BUCLuaSharedDataIdx.SKILLINSTPOOLDATA);
			mCSharpEventQueue = new LuaSafePinTB(CSTBConst.csharpEventQueueSize, (int)BUCLuaSharedDataIdx.CSHARP_EVENT_QUEUE);
		}

		public void InitPinLuaTableForSpellField()
		{
			// A spell field only needs the attribute, event queue and buff tables. The other
			// fields keep their previous value, which is null on a new instance. SyncFromCSharp is
			// the only method here that checks its table for null.
			mDisableWrite = false;
            mArrUnitAttrs = new LuaSafePinTB(CSTBConst.unitAttrSize, (int)BUCLuaSharedDataIdx.UNIT_ATTRS);
            mCSharpEventQueue = new LuaSafePinTB(CSTBConst.csharpEventQueueSize, (int)BUCLuaSharedDataIdx.CSHARP_EVENT_QUEUE);
			mCurBuffData = new LuaSafePinTB(CSTBConst.currentBufferSize, (int)BUCLuaSharedDataIdx.CURRENT_BUFFERS);
        }

		public void DisableWrite()
		{
			mDisableWrite = true;
		}

		public LuaSafePinTB GetCSharpEventQueue()
		{
			return mCSharpEventQueue;
		}

		#region 单位属性
		public double GetUnitAttr(int id)
		{
			// Valid ids run from 1 to UNIT_ATTR_MAX inclusive; any other id reads as 0.
			if (id < 1 || id > (int)E_UNIT_ATTR.UNIT_ATTR_MAX)
			{
				return 0;
			}
			return (double)mArrUnitAttrs.GetDouble(id);
		}

        public double GetUnitAttrTrd(int id)
        {
            // Ids 49 to 64 live in the separate trd table, shifted to start at slot 0. For
            // example, id 49 reads slot 0 and id 64 reads slot 15. Other ids read as 0.
            if (id < 49 || id > 64)
            {
                return 0;
            }
            return (double)mArrUnitAttrsTrd.GetDouble(id - 49);
        }

        public int GetHeroBulletNum(int id)
        {
            return mCurBulletData.GetInt(id);
        }

        public void SetHeroBulletNum(int val)
        {
            mCurBulletData.SetInt(BULLETDATAIDX.HERO_CURRENT_BULLET_NUM, val);
        }

		public int GetPlayerIdx()
		{
			return (int)GetUnitAttr((int)E_UNIT_ATTR.UNIT_ATTR_PLAYER_IDX_LUA);
		}

		public double GetUnitAttrMax(int id)
		{
			return 0;
		}

		public void SetUnitAttr(int id, double val)
		{
			// NaN is rejected along with out-of-range ids, so a NaN never reaches the shared
			// table.
			if (id < 1 || id > (int)E_UNIT_ATTR.UNIT_ATTR_MAX || double.IsNaN(val) || mDisableWrite)
			{
				return;
			}
			mArrUnitAttrs.SetDouble(id, val);
		}
		#endregion

		#region 单位状态
		public bool HasState(int id)
		{
			// Unit state ids run from 1 up to and including unitStateSize. A state is present when
			// its slot holds a positive int.
			if (id <= 0 || id > CSTBConst.unitStateSize)
			{
				return false;
			}
			return mArrUnitStates.GetInt(id) > 0;
		}

		public void UnitStateSet(int id)
		{
			// Unit states are plain flags: set writes 1 and remove writes 0. Setting twice and
			// then removing once therefore clears the flag.
			if (id <= 0 || id > CSTBConst.unitStateSize || mDisableWrite)
			{
				return;
			}
			mArrUnitStates.SetInt(id, 1);
		}

		public void UnitStateRemove(int id)
		{
			if (id <= 0 || id > CSTBConst.unitStateSize || mDisableWrite)
			{
				return;
			}
			mArrUnitStates.SetInt(id, 0);
		}

		public bool HasSimpleState(int id)
		{
			// Simple state ids must be below unitSimpleStateSize. The slot holds a stack count,
			// and any positive count means the state is present.
			if (id <= 0 || id >= CSTBConst.unitSimpleStateSize)
			{
				return false;
			}
			return mArrUnitSimpleStates.GetInt(id) > 0;
		}

		public int SimpleStateGet(int id)
		{
			if (id <= 0 || id >= CSTBConst.unitSimpleStateSize)
			{
				return 0;
			}
			return mArrUnitSimpleStates.GetInt(id);
		}

		public void SimpleStateSet(int id, int val)
		{
			if (id <= 0 || id >= CSTBConst.unitSimpleStateSize || mDisableWrite)
			{
				return;
			}
			mArrUnitSimpleStates.SetInt(id, val);
		}

		public void SpecialStateSet(int id)
		{
			// Special state ids run from 1 to unitSpecialStateSize - 1, and the slot is a 0/1
			// flag.
			if (id < 1 || id >= CSTBConst.unitSpecialStateSize || mDisableWrite)
			{
				return;
			}
			mArrUnitSpecialStates.SetInt(id, 1);
		}

		public void SpecialStateRemove(int id)
		{
			if (id < 1 || id >= CSTBConst.unitSpecialStateSize || mDisableWrite)
			{
				return;
			}
			mArrUnitSpecialStates.SetInt(id, 0);
		}
		#endregion

		#region Runtime行走数据
		public void SetMovementData(double posX, double posY, double dirX, double dirY, int movemode)
		{
			if (mDisableWrite)
			{
				return;
			}
			mMovementData.SetDouble((int)MovementDataIdx.POS_X, posX);
			mMovementData.SetDouble((int)MovementDataIdx.POS_Y, posY);
			mMovementData.SetDouble((int)MovementDataIdx.DIR_X, dirX);
			mMovementData.SetDouble((int)MovementDataIdx.DIR_Y, dirY);
			mMovementData.SetInt((int)MovementDataIdx.MOVE_MODE, movemode);
		}
		
		public void SetShareValue(int idx, double val)
		{
			if (mDisableWrite)
			{
				return;
			}
			mSkillInstPoolData.SetDouble(idx, val);
		}

		public int GetUnitMoveMode()
		{
			return mMovementData.GetInt((int)MovementDataIdx.MOVE_MODE);
		}

		public void SetUnitMoveMode(int newMode)
		{
			if (mDisableWrite)
			{
				return;
			}
			mMovementData.SetInt((int)MovementDataIdx.MOVE_MODE, newMode);
		}

		public void SyncFromCSharp(double posX, double posY, double dirX, double dirY, int targetID)
		{
			if (mDisableWrite)
			{
				return;
			}
			// Unlike SetMovementData, this leaves the move mode slot alone. It does nothing when
			// the movement table was never created, as on a spell field.
			if(mMovementData != null)
			{
				mMovementData.SetDouble((int)MovementDataIdx.POS_X, posX);
				mMovementData.SetDouble((int)MovementDataIdx.POS_Y, posY);
				mMovementData.SetDouble((int)MovementDataIdx.DIR_X, dirX);
				mMovementData.SetDouble((int)MovementDataIdx.DIR_Y, dirY);
			}
		}
		#endregion

		#region Buff数据
		// C#在删除Buff的时候必须要执行这个函数
		public void RemoveBuff(int buffID)
		{
			if (mDisableWrite)
			{
				return;
			}
			// Slot 1 holds the count n, and buff k (1..n) keeps its id at slot 2k and its layer at
			// slot 2k+1. Removal moves the last pair into the freed one, so order is not kept. For
			// example, with n = 3 and a match at k = 1, slots 6 and 7 are copied to 2 and 3 and
			// then zeroed, and slot 1 becomes 2. An id that is not found changes nothing.
			int totalLen = mCurBuffData.GetInt(1);	//这一行代表当前有多少个buff在身上
			for (int i = 1; i <= CSDefine.UNIT_ATTR_MAX_BUFF_NUM; ++i)
			{
				if (i > totalLen)
				{
					return;
				}
				if (mCurBuffData.GetInt(i * 2) == buffID)
				{
					//要执行删除操作，将这个buff的信息与最后一个buff信息互换，最后将总buff数减1
					mCurBuffData.SetInt(i * 2, mCurBuffData.GetInt(totalLen * 2));
					mCurBuffData.SetInt(i * 2 + 1, mCurBuffData.GetInt(totalLen * 2 + 1));
					mCurBuffData.SetInt(totalLen * 2, 0);
					mCurBuffData.SetInt(totalLen * 2 + 1, 0);
					--totalLen;
					mCurBuffData.SetInt(1, totalLen);
					return;
				}
			}
		}

		//C#在调整buff层数的时候执行这个函数
		public bool ModifyBuffLayer(int buffID, int newlayer)
		{
			if (mDisableWrite)
			{
				return false;
			}
			// Updates the layer of the first pair whose id matches, or appends a new pair after
			// the last one. It returns false with nothing written when writes are disabled or all
			// UNIT_ATTR_MAX_BUFF_NUM pairs hold other ids. For example, with n = 2 and no match, i
			// = 3 exceeds n, so n becomes 3 and the id and layer go to slots 6 and 7.
			int totalLen = mCurBuffData.GetInt(1);	//这一行代表当前有多少个buff在身上
			for (int i = 1; i <= CSDefine.UNIT_ATTR_MAX_BUFF_NUM; ++i)
			{
				if (i > totalLen)
				{
					totalLen += 1;
					mCurBuffData.SetInt(1, totalLen);
					mCurBuffData.SetInt(totalLen * 2, buffID);
					mCurBuffData.SetInt(totalLen * 2 + 1, newlayer);
					return true;
				}

				if (mCurBuffData.GetInt(i * 2) == buffID)
				{
					mCurBuffData.SetInt(i * 2 + 1, newlayer);
					return true;
				}
			}
			return false;
		}
		#endregion

        #region AI 多目标
        public void SetAIMultTarget(int[] targets)
        {
            if (mDisableWrite)
            {
                return;
            }
			// Slot 1 gets the count and the ids follow from slot 2, so at most multTargetProcSize
			// - 1 ids are written and extra ids at the end are dropped. targets must not be null.
			int maxNum = targets.Length;
			if (maxNum > CSTBConst.multTargetProcSize - 1)
			{
				maxNum = CSTBConst.multTargetProcSize - 1;
			}
			mMultTargetProcData.SetInt(1, maxNum);
			for (int i = 0; i < maxNum; ++i)
			{
				mMultTargetProcData.SetInt(i + 2, targets[i]);
			}
        }
        #endregion

	}
}
