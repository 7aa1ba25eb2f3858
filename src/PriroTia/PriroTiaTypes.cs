using System;
using System.Collections.Generic;
using UnityEngine;

namespace PriroTia
{
    // An item with bounds, as the quadtrees hold it.
    public interface IObject
    {
        Bounds bounds { get; }
    }

    // An item a scene renderer can show under a parent.
    public interface ISceneObject : IObject
    {
        bool OnShow(Transform parent);
    }

    // Tells which bounds a camera (or another viewer) sees and where it loads.
    public interface IDetector
    {
        Vector3 Position { get; }

        Bounds GetLoadingBounds();

        BoundingSphere GetLoadingBoundingShpere();

        bool IsLoadingBoundsMoved();

        bool IsDetected(Bounds bounds);

        bool IsMoved();
    }

    public interface IRenderer
    {
        void RefreshDetector(IDetector detector);

        List<Bounds> GetRenderersBounds();
    }

    public delegate void TriggerHandle<T>(T item);

    // Loading state of an item prototype: Idle -> Loading -> Show -> Unload -> Idle.
    public enum PrototypeState
    {
        Idle,
        Loading,
        Show,
        Unload,
    }

    public enum BoundsIntersertState
    {
        In,
        Out,
        Intersect,
    }

    public enum GSShaderQualityLevel
    {
        Ultimate,
        High,
        Medium,
        Low,
    }

    public enum GSShadowMode
    {
        CascadeMap,
    }

    // One placed instance of a scene item.
    [Serializable]
    public class EnvItemInstanceProperty
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 scale = Vector3.one;
        public Vector4 lightmapUV;
        public float lightmapIndex;
        public Vector4 color;
        public Matrix4x4 trsMatrix;
        [NonSerialized]
        public MaterialPropertyBlock propertyBlock;
    }
}
