// Headless stand-in for the Unity engine: GameObject, with its components, active state and the scene's root list.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum PrimitiveType { Sphere = 0, Capsule = 1, Cylinder = 2, Cube = 3, Plane = 4, Quad = 5 }
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        static readonly List<GameObject> s_All = new List<GameObject>();
        internal List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        bool m_ActiveSelf = true;
        string m_Tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, null) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Type tt = typeof(Transform);
            if (components != null) foreach (var c in components) if (typeof(Transform).IsAssignableFrom(c)) tt = c;
            m_Transform = (Transform)Activator.CreateInstance(tt, true);
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            lock (s_All) s_All.Add(this);
            if (components != null) foreach (var c in components) if (!typeof(Transform).IsAssignableFrom(c)) AddComponent(c);
        }

        internal static List<GameObject> AllLive() { lock (s_All) return new List<GameObject>(s_All); }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public int layer { get; set; }
        public bool isStatic { get; set; }
        /// <summary>
        /// Any string is accepted here; Unity throws for a tag not defined in the Tag Manager.
        /// </summary>
        public string tag { get { return m_Tag; } set { m_Tag = value; } }
        public bool CompareTag(string tag) { return m_Tag == tag; }
        /// <summary>
        /// Always the active scene here; in Unity it is the scene the object belongs to, which may
        /// be another loaded scene.
        /// </summary>
        public Scene scene { get { return SceneManager.GetActiveScene(); } }
        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get { return m_ActiveSelf && (m_Transform.parent == null || m_Transform.parent.gameObject.activeInHierarchy); }
        }
        [Obsolete] public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            var before = HeadlessPlayer.ActiveStates(m_Transform);
            m_ActiveSelf = value;
            HeadlessPlayer.ApplyActiveChanges(before);
        }

        // ---- components ----
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        /// <summary>
        /// DisallowMultipleComponent is not checked here, so a second such component is added;
        /// Unity refuses it.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var t in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (t != null && GetComponent(t) == null) AddComponent(t);
            if (typeof(Transform).IsAssignableFrom(componentType)) return ReplaceTransform(componentType);
            var c = (Component)Activator.CreateInstance(componentType, true);
            FillSerializedDefaults(c, 0);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (c is MonoBehaviour mb) HeadlessPlayer.OnAdded(mb);
            return c;
        }

        // Adding a RectTransform replaces the Transform in place, keeping the hierarchy and the local values.
        Transform ReplaceTransform(Type type)
        {
            var old = m_Transform;
            if (type.IsInstanceOfType(old)) return old;
            var t = (Transform)Activator.CreateInstance(type, true);
            t.m_GameObject = this;
            t.m_Parent = old.m_Parent; t.m_Children = old.m_Children;
            foreach (var ch in t.m_Children) ch.m_Parent = t;
            if (old.m_Parent != null) old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = t;
            t.localPosition = old.localPosition; t.localRotation = old.localRotation; t.localScale = old.localScale;
            m_Components[m_Components.IndexOf(old)] = t;
            m_Transform = t;
            old.m_Destroyed = true;
            return t;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (var c in m_Components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (var c in m_Components) if ((c.GetType().Name == type || c.GetType().FullName == type) && !c.m_Destroyed) return c;
            return null;
        }
        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
        public T[] GetComponents<T>() { var l = new List<T>(); GetComponents(l); return l.ToArray(); }
        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (var c in m_Components) if (c is T t && !c.m_Destroyed) results.Add(t);
        }
        public Component[] GetComponents(Type type)
        {
            var l = new List<Component>();
            foreach (var c in m_Components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) l.Add(c);
            return l.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            var c = GetComponent(type);
            if (c != null) return c;
            foreach (var ch in m_Transform.m_Children)
            {
                c = ch.gameObject.GetComponentInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { var l = new List<T>(); GetComponentsInChildren(includeInactive, l); return l.ToArray(); }
        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); Collect(includeInactive, results); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var l = new List<Component>(); Collect(includeInactive, l);
            return l.FindAll(type.IsInstanceOfType).ToArray();
        }
        void Collect<T>(bool includeInactive, List<T> results)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (var c in m_Components) if (c is T t && !c.m_Destroyed) results.Add(t);
            foreach (var ch in m_Transform.m_Children) ch.gameObject.Collect(includeInactive, results);
        }
        public T GetComponentInParent<T>() { return GetComponentInParent<T>(false); }
        public T GetComponentInParent<T>(bool includeInactive)
        {
            for (var t = m_Transform; t != null; t = t.parent)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) continue;
                var c = t.gameObject.GetComponent(typeof(T));
                if (c != null) return (T)(object)c;
            }
            return default(T);
        }
        public Component GetComponentInParent(Type type)
        {
            // This overload also walks inactive parents; Unity's searches only active GameObjects.
            for (var t = m_Transform; t != null; t = t.parent) { var c = t.gameObject.GetComponent(type); if (c != null) return c; }
            return null;
        }
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            var l = new List<T>();
            for (var t = m_Transform; t != null; t = t.parent)
                if (includeInactive || t.gameObject.activeInHierarchy) foreach (var c in t.gameObject.m_Components) if (c is T x && !c.m_Destroyed) l.Add(x);
            return l.ToArray();
        }

        // ---- messages ----
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            foreach (var c in m_Components.ToArray())
                if (c is MonoBehaviour mb && HeadlessPlayer.CallMessage(mb, methodName, value)) any = true;
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            // options is ignored, and no error is logged when nothing in the tree receives the
            // message; Unity logs one under RequireReceiver.
            SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
            foreach (var ch in m_Transform.m_Children.ToArray()) ch.gameObject.BroadcastMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
        }

        // ---- finding ----
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool absolute = name[0] == '/';
            var path = name.Trim('/');
            var parts = path.Split('/');
            foreach (var go in AllLive())
            {
                if (go.m_Destroyed || !go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
                var t = go.m_Transform;
                bool ok = true;
                for (int i = parts.Length - 2; i >= 0 && ok; i--) { t = t.parent; ok = t != null && t.name == parts[i]; }
                if (ok && (!absolute || t.parent == null)) return go;
            }
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag) { var a = FindGameObjectsWithTag(tag); return a.Length > 0 ? a[0] : null; }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag gives an empty array here; Unity throws for it.
            return AllLive().FindAll(g => !g.m_Destroyed && g.activeInHierarchy && g.m_Tag == tag).ToArray();
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var go = new GameObject(type.ToString());
            // Without an onCreatePrimitive handler the object has only a Transform; Unity's
            // primitives also get a mesh filter, a mesh renderer and a collider.
            HeadlessPlayer.onCreatePrimitive?.Invoke(go, type);
            return go;
        }

        // ---- copying and destruction (used by Object.Instantiate / Destroy) ----
        internal GameObject CloneTree(Dictionary<Object, Object> map)
        {
            var go = (GameObject)CloneForInstantiate();
            map[this] = go;
            go.m_Components = new List<Component>();
            lock (s_All) s_All.Add(go);
            foreach (var c in m_Components)
            {
                if (c.m_Destroyed) continue;
                var cc = (Component)c.CloneForInstantiate();
                cc.m_GameObject = go;
                map[c] = cc;
                go.m_Components.Add(cc);
                if (cc is Transform tr) { go.m_Transform = tr; tr.m_Children = new List<Transform>(); tr.m_Parent = null; }
            }
            foreach (var ch in m_Transform.m_Children)
            {
                var cgo = ch.gameObject.CloneTree(map);
                cgo.m_Transform.m_Parent = go.m_Transform;
                go.m_Transform.m_Children.Add(cgo.m_Transform);
            }
            return go;
        }
        // Registers the components of a freshly instantiated tree with the player loop (Awake/OnEnable as Unity does).
        internal void ActivateNew()
        {
            foreach (var c in m_Components.ToArray()) if (c is MonoBehaviour mb) HeadlessPlayer.OnAdded(mb);
            foreach (var ch in m_Transform.m_Children.ToArray()) ch.gameObject.ActivateNew();
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            foreach (var ch in m_Transform.m_Children.ToArray()) ch.gameObject.DestroyNow();
            foreach (var c in m_Components.ToArray()) if (!(c is Transform)) c.DestroyNow();
            m_Transform.m_Parent?.m_Children.Remove(m_Transform);
            m_Transform.m_Parent = null;
            m_Transform.m_Destroyed = true;
            m_Destroyed = true;
            lock (s_All) s_All.Remove(this);
        }
    }
}
