// Headless stand-in for the Unity engine: MonoBehaviour, with coroutines and Invoke run by HeadlessPlayer.
using System;
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// Coroutines and Invoke calls are handed to HeadlessPlayer under this behaviour; the Stop and
    /// Cancel methods pass it a filter choosing which of this behaviour's coroutines or invokes
    /// end.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken, m_Started;

        public bool useGUILayout { get; set; } = true;
        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!isActiveAndEnabled && m_GameObject != null && !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return HeadlessPlayer.StartCoroutine(this, routine);
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var r = HeadlessPlayer.CallByName(this, methodName, value) as IEnumerator;
            return r == null ? null : StartCoroutine(r);
        }
        public void StopCoroutine(IEnumerator routine) { HeadlessPlayer.StopCoroutines(this, c => c.Routine == routine); }
        public void StopCoroutine(Coroutine routine) { if (routine != null) HeadlessPlayer.StopCoroutines(this, c => c == routine); }
        public void StopCoroutine(string methodName) { HeadlessPlayer.StopCoroutines(this, c => c.MethodName == methodName); }
        public void StopAllCoroutines() { HeadlessPlayer.StopCoroutines(this, c => true); }

        public void Invoke(string methodName, float time) { HeadlessPlayer.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { HeadlessPlayer.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { HeadlessPlayer.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { HeadlessPlayer.CancelInvoke(this, methodName); }
        public bool IsInvoking() { return HeadlessPlayer.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return HeadlessPlayer.IsInvoking(this, methodName); }
    }
}
