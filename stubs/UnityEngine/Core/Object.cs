// Headless stand-in for the Unity engine: UnityEngine.Object, the base of every engine object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public class Object
    {
        static int s_NextId = 0;
        int m_InstanceID;
        internal bool m_Destroyed;
        string m_Name = "";

        public Object() { m_InstanceID = System.Threading.Interlocked.Increment(ref s_NextId); }

        public virtual string name { get { return m_Name; } set { m_Name = value ?? ""; } }
        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() { return m_InstanceID; }
        public override int GetHashCode() { return m_InstanceID; }
        public override bool Equals(object other) { return other is Object o ? this == o : (other == null && !IsAlive(this)); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool IsAlive(Object o) { return !ReferenceEquals(o, null) && !o.m_Destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(b, null)) return !IsAlive(a);
            if (ReferenceEquals(a, null)) return !IsAlive(b);
            return false;
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return IsAlive(o); }

        // ---- destruction ----
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (!IsAlive(obj)) return;
            HeadlessPlayer.ScheduleDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) { if (IsAlive(obj)) obj.DestroyNow(); }
        /// <summary>
        /// allowDestroyingAssets is ignored and the object is destroyed either way, whereas Unity
        /// refuses to destroy an asset unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }
        public static void DestroyObject(Object obj) { Destroy(obj); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
        /// <summary>
        /// The body is empty, so nothing happens to the object, whereas Unity moves its root object
        /// to a scene kept across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }
        internal virtual void DestroyNow() { m_Destroyed = true; }

        // ---- finding ----
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type) { foreach (var o in FindObjectsOfType(type)) return o; return null; }
        public static T[] FindObjectsOfType<T>() where T : Object { var l = new List<T>(); foreach (var o in FindObjectsOfType(typeof(T))) l.Add((T)o); return l.ToArray(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var list = new List<Object>();
            foreach (var go in GameObject.AllLive())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsAssignableFrom(typeof(GameObject))) list.Add(go);
                foreach (var c in go.m_Components)
                    if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) list.Add(c);
            }
            return list.ToArray();
        }

        // ---- instantiation: deep copy of the hierarchy, references inside it remapped ----
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiate((Object)original, parent, worldPositionStays); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Instantiate((Object)original, position, rotation, parent); }
        public static Object Instantiate(Object original) { return Instantiate(original, null, false); }
        public static Object Instantiate(Object original, Transform parent) { return Instantiate(original, parent, false); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Instantiate(original, position, rotation, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            var o = Instantiate(original, parent, false);
            var t = o is GameObject g ? g.transform : (o as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return o;
        }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            if (!IsAlive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                var copy = original.CloneAsset();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            var clone = srcGo.CloneTree(map);
            foreach (var kv in map) if (kv.Value is Component c) CopyFieldsDeep(kv.Key, c, map);
            clone.name = srcGo.name + "(Clone)";
            clone.transform.SetParent(parent, instantiateInWorldSpace);
            if (parent == null || !instantiateInWorldSpace)
            {
                clone.transform.localPosition = srcGo.transform.localPosition;
                clone.transform.localRotation = srcGo.transform.localRotation;
                clone.transform.localScale = srcGo.transform.localScale;
            }
            foreach (var kv in map) if (kv.Key is RectTransform srt && (parent == null || !instantiateInWorldSpace || srt != srcGo.transform)) ((RectTransform)kv.Value).anchoredPosition3D = srt.anchoredPosition3D;
            clone.ActivateNew();
            return original is GameObject ? (Object)clone : map[original];
        }

        /// <summary>Copy of a non-GameObject asset (material, mesh, scriptable object...).</summary>
        protected internal virtual Object CloneAsset()
        {
            var c = CloneForInstantiate();
            CopyFieldsDeep(this, c, null);
            return c;
        }

        // A copy as Unity's Instantiate makes it: engine objects copy their whole state; script objects are
        // constructed anew and get their serialized fields (public or [SerializeField], not [NonSerialized]).
        internal Object CloneForInstantiate()
        {
            Object c;
            if (GetType().Assembly == typeof(Object).Assembly) c = (Object)MemberwiseClone();
            else
            {
                c = (Object)Activator.CreateInstance(GetType(), true);
                foreach (var f in AllFields(GetType()))
                    if (IsSerialized(f)) f.SetValue(c, f.GetValue(this));
            }
            c.m_InstanceID = System.Threading.Interlocked.Increment(ref s_NextId);
            c.m_Name = m_Name;
            return c;
        }

        // A script object made at run time gets what Unity's serializer gives it: a serialized field left null
        // gets an empty array or list, or a new instance of its serializable class (filled the same way).
        internal static void FillSerializedDefaults(object o, int depth)
        {
            // Recursion stops once depth passes 8, a lower cap than the ten levels of nesting
            // Unity's serializer allows.
            if (o.GetType().Assembly == typeof(Object).Assembly || depth > 8) return;
            foreach (var f in AllFields(o.GetType()))
            {
                var t = f.FieldType;
                if (!IsSerialized(f) || f.GetValue(o) != null) continue;
                object v = t.IsArray ? Array.CreateInstance(t.GetElementType(), 0)
                    : (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) || IsSerializableClass(t) ? Activator.CreateInstance(t) : null;
                if (v == null) continue;
                f.SetValue(o, v);
                FillSerializedDefaults(v, depth + 1);
            }
        }

        static bool IsSerializableClass(Type t)
        {
            return !t.IsValueType && !t.IsAbstract && t.GetCustomAttribute<SerializableAttribute>() != null && !typeof(IEnumerable).IsAssignableFrom(t) && t.Namespace != "System" && t.GetConstructor(Type.EmptyTypes) != null;
        }

        static bool IsSerialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsNotSerialized || f.IsLiteral) return false;
            if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) return false;
            var t = f.FieldType;
            if (t.IsArray) t = t.GetElementType();
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) t = t.GetGenericArguments()[0];
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
                || (t.IsValueType && t.Assembly == typeof(Object).Assembly) || (t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t) && t.Namespace != "System" && !t.IsGenericType)
                || t.GetCustomAttribute<SerializableAttribute>() != null;
        }

        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();
        internal static FieldInfo[] AllFields(Type t)
        {
            lock (s_Fields)
            {
                if (s_Fields.TryGetValue(t, out var fs)) return fs;
                var list = new List<FieldInfo>();
                for (var x = t; x != null && x != typeof(Object); x = x.BaseType)
                    foreach (var f in x.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        list.Add(f);
                return s_Fields[t] = list.ToArray();
            }
        }

        // Gives a copy its own collections and points references into the copied hierarchy.
        internal static void CopyFieldsDeep(object source, object clone, Dictionary<Object, Object> map)
        {
            foreach (var f in AllFields(clone.GetType()))
            {
                if (f.IsInitOnly || f.IsLiteral) continue;
                if (f.DeclaringType == typeof(Component)) continue;
                var v = f.GetValue(clone);
                var nv = CopyValue(v, map, 0);
                if (!ReferenceEquals(nv, v)) f.SetValue(clone, nv);
            }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null || depth > 8) return v;
            if (v is Object uo) return map != null && map.TryGetValue(uo, out var m) ? m : v;
            var t = v.GetType();
            if (t.IsPrimitive || v is string || t.IsEnum || v is Delegate) return v;
            if (v is Array arr)
            {
                var a = (Array)arr.Clone();
                for (int i = 0; i < a.Length; i++) a.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
                return a;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var l = (IList)Activator.CreateInstance(t);
                foreach (var e in (IList)v) l.Add(CopyValue(e, map, depth + 1));
                return l;
            }
            if (IsSerializableClass(t))
            {
                var n = Activator.CreateInstance(t);
                foreach (var f in AllFields(t))
                    if (!f.IsInitOnly) f.SetValue(n, CopyValue(f.GetValue(v), map, depth + 1));
                return n;
            }
            return v;
        }
    }
}
