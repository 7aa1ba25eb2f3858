/*
 * Records how much the Lua heap grows inside each function, grouped by the full call path, and
 * writes two ranked text reports. BeginProfile installs a native hook whose static callback
 * forwards every event to the active instance through mInst. On a call event the current stack is
 * walked from the outermost frame to find or build a path in a tree, and the heap size is stored
 * in the last node. On a return event the growth since then, its callees' included, goes to that
 * node alone. Call BeginProfile, run the scripts, then EndProfile, then SaveReuslt, which reads the
 * tree kept from the session.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;

namespace LuaInterface
{
    /// <summary>
    /// Tree of records in which each child is reached by a string key; the profiler keeps one path
    /// per distinct call stack.
    /// </summary>
    class KeyNameTree<T>
    {
        public T data;
        public KeyNameTree<T> parent;
        public Dictionary<string, KeyNameTree<T>> children;
        public KeyNameTree(T data)
        {
            this.data = data;
            children = new Dictionary<string, KeyNameTree<T>>();
        }

        /// <summary>
        /// Returns the child under key, creating it with a parent link if it is absent; an existing
        /// child keeps its subtree but has its data replaced.
        /// </summary>
        public KeyNameTree<T> AddChild(string key, T data)
        {
            KeyNameTree<T> child = null;
            if (!children.TryGetValue(key, out child))
            {
                child = new KeyNameTree<T>(data);
                child.parent = this;
                children[key] = child;
            }
            child.data = data;
            return child;
        }

        public KeyNameTree<T> GetChild(string s)
        {
            KeyNameTree<T> child = null;
            children.TryGetValue(s, out child);
            return child;
        }

        /// <summary>
        /// Pre-order walk: the visitor sees the node's data before its children, which come in
        /// dictionary order.
        /// </summary>
        public void Traverse(KeyNameTree<T> node, TreeVisitor<T> visitor)
        {
            visitor(node.data);
            foreach (KeyValuePair<string, KeyNameTree<T>> child in node.children)
            {
                Traverse(child.Value, visitor);
            }
        }

        public KeyNameTree<T> GetParent()
        {
            return parent;
        }

        /// <summary>
        /// Drops only the direct children, and with them every deeper node; the root's own data is
        /// left as it is.
        /// </summary>
        public void Clear()
        {
            children.Clear();
        }
    }

    public class LuaGCProfiler
    {
        private bool DEBUG_MODE = false;
        private int mDebugCounter;

        /// <summary>
        /// func holds the path key (source plus line defined) and desc the function name; oldSize
        /// is the heap byte count captured at the last call event for this path.
        /// </summary>
        class LuaGCProfileRecord
        {
            public string func;
            public string desc;
            public long totalAlloc;
            public long selfAlloc;
            public long allocCount;
            public long maxAlloc;
            public long oldSize;
            public LuaGCProfileRecord(string f, string d)
            {
                func = f;
                desc = d;
            }
        }

        private IntPtr mL = IntPtr.Zero;
        private static LuaGCProfiler mInst = null;
        /// <summary>
        /// The root has no record, and the loops that pick report roots skip its null data.
        /// </summary>
        private KeyNameTree<LuaGCProfileRecord> mTree = new KeyNameTree<LuaGCProfileRecord>(null);

        /// <summary>
        /// Only one Lua state is profiled at a time: a call while a state is active is ignored, so
        /// the tree is cleared only on a fresh start.
        /// </summary>
        public void BeginProfile(IntPtr L)
        {
            if (mL == IntPtr.Zero)
            {
                mInst = this;
                mL = L;
                mTree.Clear();
                LuaDLL.lua_sethook_32(L, hookCB, 1 << 1 | 1 << 0, 0);
            }
        }

        public void EndProfile()
        {
            if (mL != IntPtr.Zero)
            {
                mInst = null;
                // Passing a null hook removes it from the state.
                LuaDLL.lua_sethook_32(mL, null, 0, 0);
                mL = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Shared buffer: GetStackInfo returns this same list each time, so a caller must finish
        /// with it before the next call.
        /// </summary>
        private List<LuaDebugInfo> mTmpStackInfo = new List<LuaDebugInfo>();
        private List<LuaDebugInfo> GetStackInfo(IntPtr L, IntPtr D)
        {
            int i = 0;
            mTmpStackInfo.Clear();
            // Level 0 is the running function; lua_getstack returns 0 once the level passes the
            // outermost caller.
            while (LuaDLL.lua_getstack(L, i, D) > 0)
            {
                LuaDLL.lua_getinfo(L, "nSl", D);
                LuaDebugInfo info = GetLuaDebugInfoFromIntPtr(D);
                mTmpStackInfo.Add(info);
                i++;
            }

            // Reversed so that index 0 is the outermost caller, which makes every tree path start
            // at the top of the call chain.
            mTmpStackInfo.Reverse();
            return mTmpStackInfo;
        }

        private string GetStackStr(IntPtr L, IntPtr D)
        {
            int i = 0;
            StringBuilder sbulder = new StringBuilder();
            while (LuaDLL.lua_getstack(L, i, D) > 0)
            {
                LuaDLL.lua_getinfo(L, "nSl", D);
                LuaDebugInfo info = GetLuaDebugInfoFromIntPtr(D);
                // Fields are appended with no separator between them, one frame per line,
                // innermost frame first.
                sbulder.Append(info.short_src).Append(info.linedefined).Append(info.name).Append(info.currentline).Append(info.what).Append('\n');
                i++;
            }
            return sbulder.ToString();
        }

        private static LuaDebugInfo GetLuaDebugInfoFromIntPtr(IntPtr D)
        {
            // Copies the native debug record and turns its char pointers into managed strings;
            // short_src is already held inline.
            LuaDebugInfo2 info2 = (LuaDebugInfo2)Marshal.PtrToStructure(D, typeof(LuaDebugInfo2));
            LuaDebugInfo info;
            info.evt = info2.evt;
            info.name = Marshal.PtrToStringAnsi(info2.name);
            info.what = Marshal.PtrToStringAnsi(info2.what);
            info.namewhat = Marshal.PtrToStringAnsi(info2.namewhat);
            info.short_src = info2.short_src;
            info.linedefined = info2.linedefined;
            info.lastlinedefined = info2.lastlinedefined;
            info.currentline = info2.currentline;
            info.i_ci = info2.i_ci;
            info.nups = info2.nups;
            info.source = Marshal.PtrToStringAnsi(info2.source);
            return info;
        }

        private void HookImpl(IntPtr L, IntPtr D)
        {
            LuaDLL.lua_getinfo(L, "nS", D);
            if (DEBUG_MODE)
            {
                mDebugCounter++;
                // After more than 1000 hook events the debug flag turns itself off.
                if (mDebugCounter > 1000)
                {
                    DEBUG_MODE = false;
                }
            }
            LuaDebugInfo dinfo = GetLuaDebugInfoFromIntPtr(D);
            var node = mTree;
            var data = node.data;
            if (dinfo.evt == LuaHookEvent.LUA_HOOKCALL)
            {
                var stack = GetStackInfo(L, D);
                foreach (var info in stack)
                {
                    string key = info.short_src + info.linedefined;
                    var child = node.GetChild(key);
                    if (child == null)
                    {
                        child = node.AddChild(key, new LuaGCProfileRecord(key, info.name));
                    }
                    node = child;
                }
                // LUA_GCCOUNT gives whole kilobytes and LUA_GCCOUNTB the remaining bytes, so 250
                // and 100 give 250*1024+100 = 256100 bytes.
                node.data.oldSize = LuaDLL.lua_gc_32(L, LuaGCOptions.LUA_GCCOUNT, 0) * 1024L + LuaDLL.lua_gc_32(L, LuaGCOptions.LUA_GCCOUNTB, 0);
            }
            else if (dinfo.evt == LuaHookEvent.LCUA_HOOKRET)
            {
                // Walks the same path again, so a return updates the node that its call filled in
                // when the stack has the same shape.
                var stack = GetStackInfo(L, D);
                foreach (var info in stack)
                {
                    string key = info.short_src + info.linedefined;
                    var child = node.GetChild(key);
                    if (child == null)
                    {
                        child = node.AddChild(key, new LuaGCProfileRecord(key, info.name));
                    }
                    node = child;
                }
                data = node.data;
                long newSize = LuaDLL.lua_gc_32(L, LuaGCOptions.LUA_GCCOUNT, 0) * 1024L + LuaDLL.lua_gc_32(L, LuaGCOptions.LUA_GCCOUNTB, 0);
                // Only growth is counted; if collection shrank the heap, nothing is recorded and
                // oldSize stays unchanged.
                if (newSize > data.oldSize)
                {
                    // Example: with oldSize 256100 and newSize 257124, diffSize is 1024 bytes.
                    long diffSize = newSize - data.oldSize;
                    data.selfAlloc += diffSize;
                    data.maxAlloc = data.maxAlloc > diffSize ? data.maxAlloc : diffSize;
                    data.totalAlloc += diffSize;
                    data.oldSize = newSize;
                    data.allocCount++;
                }
            }
            else
            {

            }
        }

        /// <summary>
        /// Kept in a static field so the delegate stays alive while native code holds a pointer to
        /// it.
        /// </summary>
        private static LuaHookCallback hookCB = HookCB;

        /// <summary>
        /// Any exception during a hook event ends profiling for the session instead of escaping
        /// into native code.
        /// </summary>
        private static void HookCB(IntPtr L, IntPtr D)
        {
            try
            {
                mInst.HookImpl(L, D);
            }
            catch (Exception)
            {
                mInst.EndProfile();
            }
        }

        /// <summary>
        /// Both reports are written to relative paths, so they land in the process working
        /// directory and replace any earlier files.
        /// </summary>
        public void SaveReuslt()
        {
            StringBuilder sb = new StringBuilder();
            SaveReusltR(mTree, 0, sb);
            File.WriteAllText("lua_gc.txt", sb.ToString());

            //写入内存百分比
            sb.Length = 0;
            Dictionary<string, double> allocPercentStat = new Dictionary<string, double>();
            // Passing null as the root lets each top-level node become the root of its own
            // subtree.
            StatAllocPercent(mTree, 0, allocPercentStat, null);
            SaveAllocPercent(sb, allocPercentStat);

            File.WriteAllText("lua_gc_percent.txt", sb.ToString());
        }

        /// <summary>
        /// Each node's share of its top-level ancestor's total is added under a func-desc key, so a
        /// function reached by several paths sums its shares. For example, 250 of 1000 bytes gives
        /// 0.25, and another path adding 0.10 brings that key to 0.35. Nested entries are counted
        /// as well, so sums can pass 100%. Nodes deeper than 30 levels are skipped.
        /// </summary>
        private void StatAllocPercent(KeyNameTree<LuaGCProfileRecord> node, int depth, Dictionary<string, double> allocPercentStat, KeyNameTree<LuaGCProfileRecord> root)
        {
            if (depth > 30)
            {
                return;
            }

            if (node != null && node.data != null && node.data.totalAlloc > 0L)
            {
                // The first node on the path with a positive total becomes the root; the tree root
                // never qualifies because its data is null.
                if (root == null)
                {
                    root = node;
                }

                if (root != null && root.data != null)
                {
                    double p = (node.data.totalAlloc * 1.0 / root.data.totalAlloc);
                    double ptotal = 0;
                    string key = node.data.func + "-" + node.data.desc;
                    if (allocPercentStat.TryGetValue(key, out ptotal))
                    {
                        p += ptotal;
                    }
                    allocPercentStat[key] = p;
                }
            }

            foreach (var child in node.children.Values)
            {
                StatAllocPercent(child, depth + 1, allocPercentStat, root);
            }
        }

        private void SaveAllocPercent(StringBuilder sBuilder, Dictionary<string, double> allocPercentStat)
        {
            List<KeyValuePair<string, double>> arr = new List<KeyValuePair<string, double>>(allocPercentStat);

            // Sorted by share, largest first.
            arr.Sort(delegate (KeyValuePair<string, double> x, KeyValuePair<string, double> y) { return y.Value.CompareTo(x.Value); });

            foreach(var kv in arr)
            {
                // P formats a ratio as a culture-dependent percentage, so 0.35 shows as 35.00 with
                // a percent sign.
                sBuilder.Append(kv.Value.ToString("P")).Append(" ").Append(kv.Key).Append("\n");
            }
        }

        /// <summary>
        /// Writes one line per node with a positive total, indented two spaces per depth level, as
        /// func-desc:total count aver:average share. Children are sorted by total, largest first.
        /// The share is relative to the parent, and top-level nodes show 100%. Nodes deeper than 30
        /// levels are skipped.
        /// </summary>
        private void SaveReusltR(KeyNameTree<LuaGCProfileRecord> node, int depth, StringBuilder sbuilder)
        {
            if (depth > 30)
            {
                return;
            }

            if (node != null && node.data != null && node.data.totalAlloc > 0L)
            {
                float percent = 1.0f;
                if (node.parent != null && node.parent.data != null)
                {
                    percent = node.data.totalAlloc * 1.0f / node.parent.data.totalAlloc;
                }
                for (int i = 0; i < depth; i++)
                {
                    sbuilder.Append("  ");
                }
                long alloc = 0;
                // A single allocation reports an average of 0; 3000 bytes over 3 returns gives
                // 1000.
                if (node.data.allocCount > 1)
                {
                    alloc = node.data.totalAlloc / node.data.allocCount;
                }
                sbuilder.Append(node.data.func).Append('-').Append(node.data.desc).Append(':').Append(node.data.totalAlloc).Append(' ').Append(node.data.allocCount).Append(" aver:").Append(alloc).Append(' ').Append(percent.ToString("P"));
                sbuilder.Append('\n');
            }

            List<KeyNameTree<LuaGCProfileRecord>> children = new List<KeyNameTree<LuaGCProfileRecord>>(node.children.Values);
            children.Sort(delegate (KeyNameTree<LuaGCProfileRecord> x, KeyNameTree<LuaGCProfileRecord> y) { return y.data.totalAlloc.CompareTo(x.data.totalAlloc); });
            foreach (KeyNameTree<LuaGCProfileRecord> child in children)
            {
                SaveReusltR(child, depth + 1, sbuilder);
            }
        }
    }
}
