/*
 * A deterministic 15-bit random source using the linear congruential step of the Microsoft C
 * runtime rand, so equal seeds replay equal sequences.
 */
using UnityEngine;

namespace WELRODEX
{
    public class CSRandom
    {
        public CSRandom(int seed = 0)
        {
            // Unlike SetSeed, the constructor keeps the seed unmasked, so a seed above 32767 gives
            // a different sequence here.
            _curVal = seed;
        }

        // 设置种子
        public void SetSeed(int seed)
        {
            _curVal = seed & 32767;
        }

        // 使用现有随机算法获取一个随机数
        public int Get()
        {
            // The product wraps to 32 bits; bits 16 to 30 become the result, from 0 to 32767.
            _curVal = (int)(_curVal * 214013L + 2531011L);
            int nRetVal = (_curVal >> 16) & 32767;
            return nRetVal;
        }

        public double GetDouble()
        {
            int val = Get();
            // The factor is 1/32767, so results span 0 to 1 inclusive.
            double ret = val * 3.051850947599719e-05;
            return ret;
        }

        // 获取一个指定范围内的随机数
        // minvalue: 起始值
        // maxvalue: 终止值
        public int Get(int minvalue, int maxvalue)
        {
            int val = Get();
            // Both ends are inclusive: Get(1, 6) gives val % 6 + 1.
            val = val % (maxvalue - minvalue + 1);
            val = val + minvalue;
            return val;
        }
        
        public double GetDouble(double minvalue, double maxvalue)
        {
            double sub = maxvalue - minvalue;
            double val = GetDouble();
            val = val * sub + minvalue;
            return val;
        }

        public int GetSeedVal()
        {
            return _curVal;
        }

        int _curVal; // 随机算法种子
    }
}
