// Headless stand-in for the Unity engine: Animator. No pose is evaluated; it keeps its parameters, speed and the
// state last played. The state's normalized time advances with game time when the controller holds a clip of the
// state's name with a length; otherwise it stays where it was set.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }

    public class AnimatorControllerParameter
    {
        public string name { get; set; } = "";
        public int nameHash { get { return Animator.StringToHash(name); } }
        public AnimatorControllerParameterType type { get; set; }
        public float defaultFloat { get; set; }
        public int defaultInt { get; set; }
        public bool defaultBool { get; set; }
    }

    /// <summary>An animator controller asset. Its parameters and clips are its data, set by whoever makes the asset.</summary>
    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
        public AnimatorControllerParameter[] parameters { get; set; } = new AnimatorControllerParameter[0];
        public int layerCount { get; set; } = 1;
    }

    public struct AnimatorStateInfo
    {
        internal int m_Hash;
        internal float m_Length, m_NormalizedTime;
        /// <summary>
        /// Unlike Unity, where fullPathHash hashes the layer-qualified path and shortNameHash only
        /// the state name, both give the one hash passed to Play, and IsName compares against that
        /// hash alone.
        /// </summary>
        public int fullPathHash { get { return m_Hash; } }
        public int shortNameHash { get { return m_Hash; } }
        public float normalizedTime { get { return m_NormalizedTime; } }
        public float length { get { return m_Length; } }
        public bool IsName(string name) { return Animator.StringToHash(name) == m_Hash; }
    }

    public class Animator : Behaviour
    {
        Dictionary<int, object> m_Values;  // parameters and layer weights (as -1 - layer) set on this animator
        int m_Owner;
        // A copy made by Instantiate gets its own values at its first use.
        Dictionary<int, object> Values
        {
            get { if (m_Owner != GetInstanceID()) { m_Values = m_Values == null ? new Dictionary<int, object>() : new Dictionary<int, object>(m_Values); m_Owner = GetInstanceID(); } return m_Values; }
        }
        int m_State;
        float m_Normalized, m_Stamp, m_Speed = 1f; // normalized time of the state at game time m_Stamp

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get { return m_Speed; } set { Rebase(); m_Speed = value; } }
        public bool isInitialized { get { return runtimeAnimatorController != null; } }
        public AnimatorControllerParameter[] parameters { get { return runtimeAnimatorController != null ? runtimeAnimatorController.parameters : new AnimatorControllerParameter[0]; } }
        public int parameterCount { get { return parameters.Length; } }
        public int layerCount { get { return runtimeAnimatorController != null ? runtimeAnimatorController.layerCount : 0; } }

        /// <summary>A stable hash of a state or parameter name (32-bit FNV-1a).</summary>
        public static int StringToHash(string name)
        {
            uint h = 2166136261;
            foreach (char c in name ?? "") { h ^= c; h *= 16777619; }
            return (int)h;
        }

        object Value(int id)
        {
            if (Values.TryGetValue(id, out var v)) return v;
            foreach (var p in parameters)
                if (p.nameHash == id) return p.type == AnimatorControllerParameterType.Float ? p.defaultFloat : p.type == AnimatorControllerParameterType.Int ? (object)p.defaultInt : p.defaultBool;
            return null;
        }
        public void SetFloat(string name, float value) { Values[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { Values[id] = value; }
        /// <summary>
        /// Unity eases the parameter toward value over dampTime; this overload ignores dampTime and
        /// deltaTime and sets the value at once.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }
        public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
        public float GetFloat(int id) { return Value(id) is float f ? f : 0f; }
        public void SetInteger(string name, int value) { Values[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { Values[id] = value; }
        public int GetInteger(string name) { return GetInteger(StringToHash(name)); }
        public int GetInteger(int id) { return Value(id) is int i ? i : 0; }
        public void SetBool(string name, bool value) { Values[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { Values[id] = value; }
        public bool GetBool(string name) { return GetBool(StringToHash(name)); }
        public bool GetBool(int id) { return Value(id) is bool b && b; }
        /// <summary>
        /// A trigger here stays true until ResetTrigger or Rebind, whereas Unity clears it when a
        /// transition consumes it.
        /// </summary>
        public void SetTrigger(string name) { Values[StringToHash(name)] = true; }
        public void SetTrigger(int id) { Values[id] = true; }
        public void ResetTrigger(string name) { Values[StringToHash(name)] = false; }
        public void ResetTrigger(int id) { Values[id] = false; }
        public void SetLayerWeight(int layerIndex, float weight) { Values[-1 - layerIndex] = weight; }

        public void Play(string stateName) { Play(StringToHash(stateName), -1, 0f); }
        public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash) { Play(stateNameHash, -1, 0f); }
        public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, 0f); }
        /// <summary>
        /// The layer argument is ignored, and negative infinity restarts the state at 0, whereas
        /// Unity lets a state that already plays keep its time; the shorter overloads pass 0 where
        /// Unity defaults to negative infinity.
        /// </summary>
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            m_State = stateNameHash;
            m_Normalized = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime;
            m_Stamp = Time.time;
        }
        /// <summary>
        /// transitionDuration is ignored: the state starts at once instead of blending in over that
        /// time as in Unity.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
        public void Rebind() { Values.Clear(); m_State = 0; m_Normalized = 0f; m_Stamp = Time.time; }

        /// <summary>
        /// layerIndex is ignored, so every layer reports the one state last played.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { m_Hash = m_State, m_Length = Clip(m_State), m_NormalizedTime = Normalized() };
        }
        float Normalized()
        {
            float len = Clip(m_State);
            return len > 0f && isActiveAndEnabled ? m_Normalized + (Time.time - m_Stamp) * m_Speed / len : m_Normalized;
        }
        void Rebase() { m_Normalized = Normalized(); m_Stamp = Time.time; }
        float Clip(int hash)
        {
            if (runtimeAnimatorController != null)
                foreach (var c in runtimeAnimatorController.animationClips) if (c != null && StringToHash(c.name) == hash) return c.length;
            return 0f;
        }
    }
}
