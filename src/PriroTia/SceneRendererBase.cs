/*
 * Abstract renderer base: subclasses accept a detector and report the bounds of their renderers.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PriroTia
{
    public abstract class SceneRendererBase : MonoBehaviour, IRenderer
    {
        public abstract void RefreshDetector(IDetector detector);

        public abstract List<Bounds> GetRenderersBounds();
    }
}
