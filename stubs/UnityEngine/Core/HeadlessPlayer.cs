// Headless stand-in for the Unity engine: the player loop. Not a Unity API: the host (or a test) calls Tick once per frame,
// and the stand-in runs MonoBehaviour callbacks by name the way Unity's player does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class HeadlessPlayer
    {
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
        static float s_FixedAccumulator;

        /// <summary>Raised at the end of each frame, before destroyed objects go (engine parts such as Canvas hook here).</summary>
        public static event Action onFrameEnd;
        /// <summary>Lets the rendering part add a mesh and renderer to primitives.</summary>
        public static Action<GameObject, PrimitiveType> onCreatePrimitive;

        class InvokeEntry { public MonoBehaviour Owner; public string Method; public float Due; public float Rate; }

        /// <summary>Runs one frame of dt seconds.</summary>
        public static void Tick(float dt)
        {
            float unscaled = dt;
            dt = Mathf.Min(dt, Time.maximumDeltaTime) * Time.timeScale;
            Time.unscaledDeltaTime = unscaled;
            Time.unscaledTime += unscaled;
            // realtimeSinceStartup advances by the dt passed in, not by wall-clock time as in
            // Unity, so WaitForSecondsRealtime ends on simulated time.
            Time.realtimeSinceStartup += unscaled;
            Time.deltaTime = dt;
            Time.time += dt;
            Time.timeSinceLevelLoad += dt;
            Time.frameCount++;

            s_FixedAccumulator += dt;
            while (s_FixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
            {
                s_FixedAccumulator -= Time.fixedDeltaTime;
                Time.fixedTime += Time.fixedDeltaTime;
                Time.inFixedTimeStep = true;
                foreach (var b in Snapshot()) if (Runs(b)) Call(b, "FixedUpdate");
                Time.inFixedTimeStep = false;
                ResumeCoroutines(w => w is WaitForFixedUpdate);
            }
            foreach (var b in Snapshot())
                if (Runs(b) && !b.m_Started) { b.m_Started = true; var r = Call(b, "Start"); if (r is IEnumerator e) b.StartCoroutine(e); }
            foreach (var b in Snapshot()) if (Runs(b) && b.m_Started) Call(b, "Update");
            RunInvokes();
            ResumeCoroutines(w => !(w is WaitForEndOfFrame) && !(w is WaitForFixedUpdate));
            foreach (var b in Snapshot()) if (Runs(b) && b.m_Started) Call(b, "LateUpdate");
            ResumeCoroutines(w => w is WaitForEndOfFrame);
            onFrameEnd?.Invoke();
            RunDestroys();
        }

        /// <summary>Runs frames for the given seconds of game time.</summary>
        public static void Run(float seconds, float dt = 1f / 30f)
        {
            for (float t = 0; t < seconds - 1e-5f; t += dt) Tick(dt);
        }

        static List<MonoBehaviour> Snapshot() { return new List<MonoBehaviour>(s_Behaviours); }
        static bool Runs(MonoBehaviour b) { return !b.m_Destroyed && b.isActiveAndEnabled; }

        // ---- lifecycle ----
        internal static void OnAdded(MonoBehaviour b)
        {
            if (!s_Behaviours.Contains(b)) s_Behaviours.Add(b);
            if (b.gameObject.activeInHierarchy) Activate(b);
        }
        static void Activate(MonoBehaviour b)
        {
            if (!b.m_Awoken) { b.m_Awoken = true; Call(b, "Awake"); }
            if (!b.m_Destroyed && b.isActiveAndEnabled) Call(b, "OnEnable");
        }
        internal static void OnEnabledChanged(MonoBehaviour b, bool nowEnabled)
        {
            if (nowEnabled) Activate(b);
            else Call(b, "OnDisable");
        }
        internal static void OnDestroying(MonoBehaviour b)
        {
            if (b.isActiveAndEnabled && b.m_Awoken) Call(b, "OnDisable");
            if (b.m_Awoken) Call(b, "OnDestroy");
            s_Behaviours.Remove(b);
            StopCoroutines(b, c => true);
            CancelInvoke(b, null);
        }

        internal static List<KeyValuePair<MonoBehaviour, bool>> ActiveStates(Transform root)
        {
            var l = new List<KeyValuePair<MonoBehaviour, bool>>();
            Collect(root, l);
            return l;
        }
        static void Collect(Transform t, List<KeyValuePair<MonoBehaviour, bool>> l)
        {
            foreach (var c in t.gameObject.m_Components) if (c is MonoBehaviour b) l.Add(new KeyValuePair<MonoBehaviour, bool>(b, b.isActiveAndEnabled));
            foreach (var ch in t.m_Children) Collect(ch, l);
        }
        internal static void ApplyActiveChanges(List<KeyValuePair<MonoBehaviour, bool>> before)
        {
            foreach (var kv in before)
            {
                var b = kv.Key;
                if (b.m_Destroyed) continue;
                if (!b.m_Awoken && b.gameObject.activeInHierarchy) { Activate(b); continue; }
                bool now = b.isActiveAndEnabled;
                if (now == kv.Value) continue;
                if (now) Call(b, "OnEnable");
                else { Call(b, "OnDisable"); StopCoroutines(b, c => true); }
            }
        }

        // ---- calling by name ----
        static MethodInfo Find(Type t, string name, int argc)
        {
            lock (s_Methods)
            {
                if (s_Methods.TryGetValue((t, name + argc), out var m)) return m;
                for (var x = t; x != null && m == null; x = x.BaseType)
                    foreach (var mi in x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == name && mi.GetParameters().Length == argc && !mi.IsGenericMethod) { m = mi; break; }
                return s_Methods[(t, name + argc)] = m;
            }
        }
        internal static object Call(MonoBehaviour b, string name)
        {
            var m = Find(b.GetType(), name, 0);
            if (m == null) return null;
            try { return m.Invoke(b, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, b); return null; }
        }
        internal static object CallByName(MonoBehaviour b, string name, object arg)
        {
            var m = arg != null ? Find(b.GetType(), name, 1) ?? Find(b.GetType(), name, 0) : Find(b.GetType(), name, 0) ?? Find(b.GetType(), name, 1);
            if (m == null) { Debug.LogError("Trying to call method " + b.GetType().Name + "." + name + " which does not exist"); return null; }
            try { return m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, b); return null; }
        }
        internal static bool CallMessage(MonoBehaviour b, string name, object arg)
        {
            var m = Find(b.GetType(), name, 1) ?? Find(b.GetType(), name, 0);
            if (m == null) return false;
            try { m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, b); }
            return true;
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { Owner = owner, Routine = routine };
            c.Stack.Push(routine);
            s_Coroutines.Add(c);
            Step(c);
            return c;
        }
        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (var c in s_Coroutines.ToArray()) if (c.Owner == (object)owner && which(c)) { c.Done = true; s_Coroutines.Remove(c); }
        }
        static bool Ready(Coroutine c)
        {
            switch (c.Waiting)
            {
                case null: return true;
                case WaitForSeconds _: return Time.time >= c.WaitUntil;
                case Coroutine inner: return inner.Done;
                case AsyncOperation op: return op.isDone;
                case CustomYieldInstruction y: return !y.keepWaiting;
                default: return true;
            }
        }
        static void ResumeCoroutines(Predicate<object> phase)
        {
            foreach (var c in s_Coroutines.ToArray())
            {
                if (c.Done || !phase(c.Waiting) || !Ready(c)) continue;
                if (c.Owner.m_Destroyed) { c.Done = true; s_Coroutines.Remove(c); continue; }
                Step(c);
            }
        }
        static void Step(Coroutine c)
        {
            while (c.Stack.Count > 0)
            {
                var e = c.Stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex, c.Owner); more = false; c.Stack.Clear(); break; }
                if (!more) { c.Stack.Pop(); continue; }
                var y = e.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction)) { c.Stack.Push(nested); continue; }
                c.Waiting = y;
                if (y is WaitForSeconds w) c.WaitUntil = Time.time + w.m_Seconds;
                if (y is CustomYieldInstruction cy && !cy.keepWaiting) { continue; }
                return;
            }
            c.Done = true;
            s_Coroutines.Remove(c);
        }

        // ---- Invoke ----
        internal static void AddInvoke(MonoBehaviour b, string method, float time, float rate)
        {
            s_Invokes.Add(new InvokeEntry { Owner = b, Method = method, Due = Time.time + time, Rate = rate });
        }
        internal static void CancelInvoke(MonoBehaviour b, string method)
        {
            s_Invokes.RemoveAll(i => i.Owner == (object)b && (method == null || i.Method == method));
        }
        internal static bool IsInvoking(MonoBehaviour b, string method)
        {
            return s_Invokes.Exists(i => i.Owner == (object)b && (method == null || i.Method == method));
        }
        static void RunInvokes()
        {
            foreach (var i in s_Invokes.ToArray())
            {
                if (Time.time < i.Due || !s_Invokes.Contains(i)) continue;
                if (i.Owner.m_Destroyed) { s_Invokes.Remove(i); continue; }
                if (i.Rate > 0) i.Due += i.Rate; else s_Invokes.Remove(i);
                if (i.Owner.isActiveAndEnabled || i.Rate <= 0) CallByName(i.Owner, i.Method, null);
            }
        }

        // ---- destruction ----
        internal static void ScheduleDestroy(Object o, float t)
        {
            s_Destroys.Add(new KeyValuePair<Object, float>(o, Time.time + t));
        }
        static void RunDestroys()
        {
            var due = s_Destroys.FindAll(kv => kv.Value <= Time.time);
            s_Destroys.RemoveAll(kv => kv.Value <= Time.time);
            foreach (var kv in due) if (!kv.Key.m_Destroyed) kv.Key.DestroyNow();
        }

        /// <summary>Destroys every object in the scene and rewinds time (a fresh player, for tests and restarts of the host).</summary>
        public static void Reset()
        {
            foreach (var go in GameObject.AllLive()) if (go.transform.parent == null) go.DestroyNow();
            s_Behaviours.Clear(); s_Coroutines.Clear(); s_Invokes.Clear(); s_Destroys.Clear();
            Time.time = Time.unscaledTime = Time.fixedTime = Time.timeSinceLevelLoad = Time.realtimeSinceStartup = 0;
            Time.deltaTime = Time.unscaledDeltaTime = 0;
            Time.frameCount = 0;
            Time.timeScale = 1f;
            s_FixedAccumulator = 0;
            Application.quitRequested = false;
        }
    }
}
