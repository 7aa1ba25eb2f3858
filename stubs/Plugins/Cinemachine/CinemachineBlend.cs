// Stand-in for the Cinemachine plug-in (namespace Cinemachine): how a brain blends from one virtual camera to the
// next (style and time), the per-pair settings asset, and a blend in progress.
using System;
using UnityEngine;

namespace Cinemachine
{
    [Serializable]
    public struct CinemachineBlendDefinition
    {
        public enum Style { Cut, EaseInOut, EaseIn, EaseOut, HardIn, HardOut, Linear }

        public Style m_Style;
        public float m_Time;

        public CinemachineBlendDefinition(Style style, float time)
        {
            m_Style = style;
            m_Time = time;
        }

        // The blend weight at the fraction t of the blend time.
        public float Evaluate(float t)
        {
            t = Mathf.Clamp01(t);
            switch (m_Style)
            {
                case Style.Cut: return 1;
                case Style.EaseInOut: return t * t * (3 - 2 * t);
                case Style.EaseIn: return t * t;
                case Style.EaseOut: return t * (2 - t);
                case Style.HardIn: return t * t * t;
                case Style.HardOut: return 1 - (1 - t) * (1 - t) * (1 - t);
                default: return t;
            }
        }
    }

    public class CinemachineBlenderSettings : ScriptableObject
    {
        public const string kBlendFromAnyCameraLabel = "**ANY CAMERA**";

        [Serializable]
        public struct CustomBlend
        {
            public string m_From;
            public string m_To;
            public CinemachineBlendDefinition m_Blend;
        }

        public CustomBlend[] m_CustomBlends;

        // The blend set for exactly this pair, else for any camera to or from one of them, else the default.
        public CinemachineBlendDefinition GetBlendForVirtualCameras(string fromCameraName, string toCameraName, CinemachineBlendDefinition defaultBlend)
        {
            CinemachineBlendDefinition? anyToMe = null, meToAny = null;
            if (m_CustomBlends != null)
            {
                foreach (CustomBlend blend in m_CustomBlends)
                {
                    if (blend.m_From == fromCameraName && blend.m_To == toCameraName) return blend.m_Blend;
                    if (blend.m_From == kBlendFromAnyCameraLabel && blend.m_To == toCameraName && anyToMe == null) anyToMe = blend.m_Blend;
                    if (blend.m_From == fromCameraName && blend.m_To == kBlendFromAnyCameraLabel && meToAny == null) meToAny = blend.m_Blend;
                }
            }
            // An entry from the any-camera label to the any-camera label is never matched in this
            // stub, so the passed default always stands in for it; Cinemachine's settings asset
            // uses such an entry in place of the default blend.
            return anyToMe ?? meToAny ?? defaultBlend;
        }
    }

    public class CinemachineBlend
    {
        public ICinemachineCamera CamA { get; private set; }
        public ICinemachineCamera CamB { get; private set; }
        public CinemachineBlendDefinition Definition { get; private set; }
        public float TimeInBlend { get; set; }

        public CinemachineBlend(ICinemachineCamera a, ICinemachineCamera b, CinemachineBlendDefinition definition)
        {
            CamA = a;
            CamB = b;
            Definition = definition;
        }

        public float Duration { get { return Definition.m_Time; } }
        public float BlendWeight { get { return Duration > 0 ? Definition.Evaluate(TimeInBlend / Duration) : 1; } }
        public bool IsComplete { get { return TimeInBlend >= Duration; } }
        public CameraState State { get { return CameraState.Lerp(CamA.State, CamB.State, BlendWeight); } }

        public bool Uses(ICinemachineCamera cam)
        {
            return cam != null && (cam == CamA || cam == CamB);
        }
    }
}
