/*
 * Measures managed-heap growth per named code block. ProfileMonoMemAllocBegin pushes a name and
 * records GC.GetTotalMemory; ProfileMonoMemAllocEnd pops the innermost name and adds the
 * difference to that block's total and call count, so calls must be paired. Calls to all three
 * methods are dropped when ENABLE_PROFILER is not defined where they are made.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class GSEProfile
{
    class GSEProfileMemInfo
    {
        public Int64 memAllocAccum;
        /// <summary>
        /// Start reading of the open block; there is one per name, so a block nested inside itself
        /// overwrites its own start.
        /// </summary>
        public Int64 lastMemValue;
        public int blockCounter;
    }
    //自定义内存分配分析方法，用来显示各个自定义流程的内存分配情况，便于查找问题
    static List<string> mMemInfoStack = new List<string>();
    static Dictionary<string, GSEProfileMemInfo> mMemInfoMap = new Dictionary<string, GSEProfileMemInfo>();

    [System.Diagnostics.Conditional("ENABLE_PROFILER")]//自定义帧间内存分配分析方法，外部调用
    public static void ProfileMonoMemAllocBegin(string blockName)
    {
        mMemInfoStack.Add(blockName);
        GSEProfileMemInfo info = null;
        if (!mMemInfoMap.TryGetValue(blockName, out info))
        {
            info = new GSEProfileMemInfo();
            mMemInfoMap[blockName] = info;
        }
        Int64 nowValue = GC.GetTotalMemory(false);
        info.lastMemValue = nowValue;
    }


    [System.Diagnostics.Conditional("ENABLE_PROFILER")]//自定义帧间内存分配分析方法，外部调用
    public static void ProfileMonoMemAllocEnd()
    {
        Int64 nowValue = GC.GetTotalMemory(false);
        if (mMemInfoStack.Count == 0)
        {
            GSELogBase.LogErr("ProfileMonoMemAllocEnd count <= 0");
            return;
        }
        var top = mMemInfoStack[mMemInfoStack.Count - 1];
        GSEProfileMemInfo info = mMemInfoMap[top];
        // A start of 1,000,000 and an end of 1,040,000 bytes adds 40,000; a collection inside the
        // block can make this negative.
        info.memAllocAccum += nowValue - info.lastMemValue;
        info.blockCounter++;
        mMemInfoStack.RemoveAt(mMemInfoStack.Count - 1);
    }


    [System.Diagnostics.Conditional("ENABLE_PROFILER")]//重新自定义内存分析信息，  这个方法调用较麻烦，需要阅读后恰当使用， 也可以适当大量埋点降低使用难度
    public static void ResetMonoMemAllocInfo()
    {
        // Zeroes every block's figures but leaves the name stack, so an End for a block still open
        // adds the whole current heap size.
        var enumerator = mMemInfoMap.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var entry = enumerator.Current;
            var memInfo = entry.Value;
            memInfo.blockCounter = 0;
            memInfo.memAllocAccum = 0;
            memInfo.lastMemValue = 0;
        }
    }
}
