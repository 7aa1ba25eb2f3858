/*
 * A spell-field battle object created by a unit for a skill. It takes the owner's team and player
 * index, adds its own buff, movement, event-queue and attribute components, and is placed at the
 * spawn point at the owner's base height. It stays inert until FreshNetIDFromLua gives it a net
 * id. On the next OnUpdate it applies every queued buff for its full original lifetime and copies
 * four owner attributes, then counts its life down and deactivates at zero.
 */
using System.Collections.Generic;

namespace WELRODEX
{
	public class CSSpellfield : CSBattleObj
	{
		public int id = -1;
		public bool isActive;
		public int TeamIdx;
		public CSBattleUnit owner;
		/// <summary>
		/// lifeTime counts down each update, while oLifeTime keeps the starting duration used as
		/// the length of every applied buff.
		/// </summary>
		double lifeTime = -1;
		double oLifeTime = -1;

		public int skillID = -1;

		public List<int> buffToBeAdd = new List<int>();

		private bool buffCanAdd = false;
        /// <summary>
        /// Id of the first buff applied from the queue; 0 means none has been applied yet.
        /// </summary>
        public int mainBuffID;

        private bool luaInited = false;
		public CSSpellfield(CSBattleUnit owner, CSPoint2D spawnPoint, int teamIdx, CSPoint2D dir, double lifeTime, int targetResID, int noHeight,int skillID):base( owner.mgr)
        {
			objType = (int) CSBattleMgr.BattleObjType.SPELL_FIELD;

            isActive = true;
			this.owner = owner;
			TeamIdx =(int)owner.AttrContainer.GetVal(AttrIDDef.TEAMIDX);
			playerIdx = (int)owner.AttrContainer.GetVal(AttrIDDef.PLAYERIDX);

			BuffCtrl = AddComp<CSBuffCtrl>();
			Movement = AddComp<CSMovement>();
			EventQueue = AddComp<CSBUCEventQueue>();
			AttrContainer = AddComp<CSAttrContainer>();

			this.lifeTime = lifeTime;
			oLifeTime = lifeTime;
            Movement.StopAtPosition(spawnPoint);
			Movement.baseHeight = owner.Movement.GetBaseHeight();
			resID = -1;
			this.skillID = skillID;
			mainBuffID = 0;
		}

		/// <summary>
		/// Drops the component references and stops further writes to LuaData.
		/// </summary>
		public void Clear()
		{
            BuffCtrl = null;
            Movement = null;
            EventQueue = null;
            AttrContainer = null;
			LuaData.DisableWrite();
        }

		public void SetID(int id)
		{
			this.id = id;
		}

		/// <summary>
		/// Inactive fields and fields not yet initialised by Lua skip everything. After that,
		/// queued buffs are applied once, life is counted down, and BuffCtrl still updates on the
		/// frame the field deactivates.
		/// </summary>
		public override void OnUpdate(double deltaTime)
		{
			if (isActive == false)
				return;

			if (luaInited == false)
			{
				return;
			}
			base.OnUpdate(deltaTime);

			if (buffCanAdd == true)
			{
				for (int i = 0; i < buffToBeAdd.Count; i++)
				{
					BuffCtrl.AddBuff(buffToBeAdd[i], oLifeTime, owner, owner.netID, skillID, 1);

					// Only the first queued buff becomes mainBuffID, because later ones find it
					// already set.
					if (mainBuffID == 0)
					{
						mainBuffID = buffToBeAdd[i];
					}
				}
				buffCanAdd = false;
				buffToBeAdd.Clear();
                // The owner's values are copied once, when the buffs are applied; later changes on
                // the owner are not followed.
                AttrContainer.SetVal(AttrIDDef.PURIFY, owner.AttrContainer.GetVal(AttrIDDef.PURIFY));
                AttrContainer.SetVal(AttrIDDef.MOREHATE, owner.AttrContainer.GetVal(AttrIDDef.MOREHATE));
                AttrContainer.SetVal(AttrIDDef.STEALTH, owner.AttrContainer.GetVal(AttrIDDef.STEALTH));
                AttrContainer.SetVal(AttrIDDef.INVISION, owner.AttrContainer.GetVal(AttrIDDef.INVISION));
            }

			lifeTime -= deltaTime;

			if (lifeTime <= 0)
			{
				isActive = false;
			}
			
            BuffCtrl.ManualUpdate(deltaTime);
		}

		/// <summary>
		/// Setting both flags lets the next OnUpdate run and apply the queued buffs.
		/// </summary>
		internal void FreshNetIDFromLua(int netID)
		{
			this.netID = netID;
			buffCanAdd = true;
			luaInited = true;
        }
    }
}
