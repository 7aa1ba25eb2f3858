/*
 * Stand-in for the Lua framework's ObjectTranslator: the table of C# objects that Lua holds as
 * userdata. Each userdata carries the index of its object here; a reference object (or an enum
 * value) keeps one userdata while Lua holds it, so the same object compares equal in Lua.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace LuaInterface
{
    public class ObjectTranslator
    {
        class IdentityComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y)
            {
                return x is Enum ? x.Equals(y) : ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return obj is Enum ? obj.GetHashCode() : RuntimeHelpers.GetHashCode(obj);
            }
        }

        public static ObjectTranslator Current;

        List<object> objects = new List<object>();
        Stack<int> freeList = new Stack<int>();
        Dictionary<object, int> objectsBackMap = new Dictionary<object, int>(new IdentityComparer());

        public int Count
        {
            get { return objects.Count - freeList.Count; }
        }

        /// <summary>
        /// Index of an object that Lua already holds, or -1.
        /// </summary>
        public int Find(object obj)
        {
            int id;
            return objectsBackMap.TryGetValue(obj, out id) ? id : -1;
        }

        /// <summary>
        /// A new slot for obj; keyed tells whether later pushes of obj reuse it.
        /// </summary>
        public int Add(object obj, bool keyed)
        {
            int id;
            if (freeList.Count > 0)
            {
                id = freeList.Pop();
                objects[id] = obj;
            }
            else
            {
                id = objects.Count;
                objects.Add(obj);
            }
            if (keyed)
            {
                objectsBackMap[obj] = id;
            }
            return id;
        }

        public object Get(int id)
        {
            return id >= 0 && id < objects.Count ? objects[id] : null;
        }

        public void Set(int id, object obj)
        {
            if (id >= 0 && id < objects.Count)
            {
                objects[id] = obj;
            }
        }

        public void Remove(int id)
        {
            if (id < 0 || id >= objects.Count)
            {
                return;
            }
            object obj = objects[id];
            int back;
            if (obj != null && objectsBackMap.TryGetValue(obj, out back) && back == id)
            {
                objectsBackMap.Remove(obj);
            }
            objects[id] = null;
            freeList.Push(id);
        }

        /// <summary>
        /// Forgets the engine objects that have been destroyed; their userdata then read as nil.
        /// </summary>
        public void ClearDestroyed()
        {
            for (int i = 0; i < objects.Count; i++)
            {
                UnityEngine.Object o = objects[i] as UnityEngine.Object;
                if (!ReferenceEquals(o, null) && o == null)
                {
                    objectsBackMap.Remove(o);
                    objects[i] = null;
                }
            }
        }

        public static void PrintObjectsCount()
        {
            if (Current == null)
            {
                return;
            }
            Dictionary<string, int> counts = new Dictionary<string, int>();
            foreach (object o in Current.objects)
            {
                if (o == null)
                {
                    continue;
                }
                string name = o.GetType().FullName;
                int n;
                counts.TryGetValue(name, out n);
                counts[name] = n + 1;
            }
            foreach (KeyValuePair<string, int> pair in counts)
            {
                UnityEngine.Debug.Log(pair.Key + ": " + pair.Value);
            }
            UnityEngine.Debug.Log("lua objects: " + Current.Count);
        }
    }
}
