/*
 * Keeps a count of marks per skill ID on the owning unit. Callers add to a count and read it back,
 * and Update lowers every positive count by one each time more than a second of delta time has
 * built up, so marks fade unless they are added again.
 */
using System.Collections.Generic;

namespace WELRODEX
{
	public class CSBUCBeSelectMarkCtrl : CSBUCBase
	{
		private Dictionary<int, int> mMarks = new Dictionary<int, int>(); //skillID, markerCount
		private const double AUTO_REMOVE_MARK_TICK = 1.0;
		private double mAutoRemoveMarkTimer = 0.0;

		internal override void Update(double deltaTime)
		{
			mAutoRemoveMarkTimer += deltaTime;
			// The test is strict and the timer is set to zero rather than reduced, so leftover
			// time is dropped; with delta 0.4 a tick happens at 1.2 and the extra 0.2 is lost.
			if(mAutoRemoveMarkTimer > AUTO_REMOVE_MARK_TICK)
			{
				mAutoRemoveMarkTimer = 0.0;

				// Loops over a copy of the keys so that entries can be written inside the loop.
				foreach(int key in new List<int>(mMarks.Keys))
				{
					int value = mMarks[key];
					if(value > 0)
					{
						mMarks[key] = value - 1;
					}
				}
			}
		}
		public void AddBeSelectMarkCountBySkillID(int skillID, int count)
		{
			int curCount = 0;
			// An unknown skill ID leaves curCount at 0, so the first add just stores count.
			mMarks.TryGetValue(skillID, out curCount);
			mMarks[skillID] = curCount + count;
		}
		public int GetBeSelectedMarkCountBySkillID(int skillID)
		{
			int curCount = 0;
			mMarks.TryGetValue(skillID, out curCount);
			return curCount;
		}
	}
}
