/*
 * Keeps keys and values in two parallel lists, with a dictionary mapping each key to its position.
 * Lookups go through mIndex, and iteration walks the lists by position with the shared cursor
 * mItr. Call BeginItr, then NextItr in a loop, and call Remove only right after a NextItr that
 * returned true. Removal moves the last pair into the freed slot, so insertion order is not kept.
 */
using System.Collections.Generic;

namespace WELRODEX
{
    /// <summary>
    /// 字典，可在遍历中删除当前元素：BeginItr 后 NextItr 逐个取值，Remove 删除上一个取到的元素
    /// </summary>
    public class UnorderedDict<TKey, TValue>
    {
        private List<TKey> mKeys = new List<TKey>();
        private List<TValue> mValues = new List<TValue>();
        /// <summary>
        /// For every i, mIndex[mKeys[i]] == i; Set and Remove keep the three collections in step.
        /// </summary>
        private Dictionary<TKey, int> mIndex = new Dictionary<TKey, int>();
        private int mItr;

        public void Set(TKey key, TValue value)
        {
            int idx;
            if (mIndex.TryGetValue(key, out idx))
            {
                mValues[idx] = value;
                return;
            }
            // A new key's position is the current count, read before the Add. Because NextItr
            // rechecks Count on each call, a pair added during iteration is still reached.
            mIndex[key] = mKeys.Count;
            mKeys.Add(key);
            mValues.Add(value);
        }

        public bool Find(TKey key, out TValue value)
        {
            int idx;
            if (mIndex.TryGetValue(key, out idx))
            {
                value = mValues[idx];
                return true;
            }
            value = default(TValue);
            return false;
        }

        public void BeginItr()
        {
            mItr = 0;
        }

        public bool NextItr(out TValue value)
        {
            if (mItr >= mKeys.Count)
            {
                value = default(TValue);
                return false;
            }
            value = mValues[mItr++];
            return true;
        }

        // 删除 NextItr 上次返回的元素，用末尾元素填补其位置
        public void Remove()
        {
            // Steps the cursor back so that the next NextItr returns the pair moved into this
            // slot. For example, with keys A, B, C and the cursor just past B, removing B moves C
            // to position 1, and the cursor, now 1, yields C next.
            int idx = --mItr;
            int last = mKeys.Count - 1;
            mIndex.Remove(mKeys[idx]);
            if (idx != last)
            {
                mKeys[idx] = mKeys[last];
                mValues[idx] = mValues[last];
                mIndex[mKeys[idx]] = idx;
            }
            mKeys.RemoveAt(last);
            mValues.RemoveAt(last);
        }
    }
}
