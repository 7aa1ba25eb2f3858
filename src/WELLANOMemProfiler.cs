/*
 * Measures managed heap growth between nested Begin/End pairs. Each begin pushes a tag and a
 * post-collection heap size; each end collects again, pops both and logs the difference in bytes.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WELLANOMemProfiler
{
    static Stack<long> startMems = new Stack<long>();
    static Stack<string> tags = new Stack<string>(); 

    public static void BeginProfile(string tag)
    {
        tags.Push(tag);

        System.GC.Collect();
        startMems.Push(System.GC.GetTotalMemory(true));
    }

    public static void EndProfile()
    {
        System.GC.Collect();
        long usedMem = System.GC.GetTotalMemory(true);
        long startMem = startMems.Pop();
        string tag = tags.Pop();
        Debug.LogError("【" + tag + "】:" + (usedMem - startMem) + "(bytes)");
    }
}
