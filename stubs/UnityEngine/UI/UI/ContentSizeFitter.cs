// Part of the headless stand-in for the Unity engine: ContentSizeFitter, which keeps its fit settings (no layout pass runs).
namespace UnityEngine.UI
{
    public class ContentSizeFitter : EventSystems.UIBehaviour
    {
        public enum FitMode { Unconstrained = 0, MinSize = 1, PreferredSize = 2 }

        public FitMode horizontalFit { get; set; }
        public FitMode verticalFit { get; set; }
    }
}
