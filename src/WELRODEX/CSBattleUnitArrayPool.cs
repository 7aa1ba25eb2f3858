using System;
using System.Collections.Generic;

namespace WELRODEX {
	/// <summary>
	/// Hands out reusable 256-slot arrays from lists kept per kind, by advancing an index for each
	/// kind; a recycle call resets the index so later calls hand out the same arrays again,
	/// cleared.
	/// </summary>
	internal class CSBattleUnitArrayPool {
		private const int ALLOC_COUNT = 5;
		private const int ALLOC_MAX_COUNT = 25;

		private static List<CSBattleUnit[]> mArrsSkill = new List<CSBattleUnit[]>();
		private static List<int[]> mIntArrsSkill = new List<int[]>();
		private static List<CSBattleUnit[]> mArrsBuff = new List<CSBattleUnit[]>();
		private static List<int[]> mIntArrsBuff = new List<int[]>();
		private static CSBUCAllocPool<List<CSBattleUnit>> mPoolUnitList = new CSBUCAllocPool<List<CSBattleUnit>>();

		private static int mAllocIdxSkill = 0;
		private static int mAllocIntIdxSkill = 0;
		private static int mAllocIdxBuff = 0;
		private static int mAllocIntIdxBuff = 0;
		private static int mAllocIntIdxCagePet = 0;

		/// <summary>
		/// Creates ALLOC_COUNT (5) arrays of each kind up front so the first allocations don't need
		/// to grow the lists.
		/// </summary>
		static CSBattleUnitArrayPool() {
			for (int i = 0; i < ALLOC_COUNT; i++) {
				mArrsSkill.Add(new CSBattleUnit[256]);
				mIntArrsSkill.Add(new int[256]);
				mArrsBuff.Add(new CSBattleUnit[256]);
				mIntArrsBuff.Add(new int[256]);
			}
		}

		// AllocUnitArrSkill
		public static CSBattleUnit[] AllocUnitArrSkill() {
			// The index is raised before the read, so after a recycle the first call returns slot
			// 1 and slot 0 is never handed out; with 5 preallocated, the fifth call after a reset
			// adds a sixth array.
			mAllocIdxSkill++;
			if (mAllocIdxSkill >= mArrsSkill.Count) {
				// The index rises by one per call, so adding one array makes it a valid slot.
				mArrsSkill.Add(new CSBattleUnit[256]);
			}
			CSBattleUnit[] ret = mArrsSkill[mAllocIdxSkill];
			// Clearing drops references left by the array's previous user.
			Array.Clear(ret, 0, 256);
			return ret;
		}

		// AllocIntArrSkill
		public static int[] AllocIntArrSkill() {
			mAllocIntIdxSkill++;
			if (mAllocIntIdxSkill >= mIntArrsSkill.Count) {
				mIntArrsSkill.Add(new int[256]);
			}
			int[] ret = mIntArrsSkill[mAllocIntIdxSkill];
			Array.Clear(ret, 0, 256);
			return ret;
		}

		// AllocUnitArrBuff
		public static CSBattleUnit[] AllocUnitArrBuff() {
			mAllocIdxBuff++;
			if (mAllocIdxBuff >= mArrsBuff.Count) {
				mArrsBuff.Add(new CSBattleUnit[256]);
			}
			CSBattleUnit[] ret = mArrsBuff[mAllocIdxBuff];
			Array.Clear(ret, 0, 256);
			return ret;
		}

		// AllocIntArrBuff
		public static int[] AllocIntArrBuff() {
			mAllocIntIdxBuff++;
			if (mAllocIntIdxBuff >= mIntArrsBuff.Count) {
				mIntArrsBuff.Add(new int[256]);
			}
			int[] ret = mIntArrsBuff[mAllocIntIdxBuff];
			Array.Clear(ret, 0, 256);
			return ret;
		}

		// AllocUnitList
		public static List<CSBattleUnit> AllocUnitList() {
			// A pooled list may still hold units from earlier use, so it is emptied before it is
			// returned.
			List<CSBattleUnit> ret = mPoolUnitList.Alloc();
			ret.Clear();
			return ret;
		}

		// RecycleArrSkill
		public static void RecycleArrSkill() {
			// Arrays handed out before this reset go to later callers and are cleared then, so
			// earlier holders must stop using them.
			mAllocIdxSkill = 0;
			mAllocIntIdxSkill = 0;
		}

		public static void RecycleArrCagePet() {
			mAllocIntIdxCagePet = 0;
		}

		// RecycleArrBuff
		public static void RecycleArrBuff() {
			// Same reset for the buff arrays, independent of the skill indexes.
			mAllocIdxBuff = 0;
			mAllocIntIdxBuff = 0;
		}
	}
}
