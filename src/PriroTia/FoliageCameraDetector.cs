/*
 * Culls by distance from a sphere centered where the camera's forward ray first hits terrain, and
 * tracks whether the camera changed since the previous frame. Start caches the view-projection
 * matrix, registers with the assigned scene renderer and places the sphere. Each Update compares
 * the current matrix with the cached one to set the moved flags, then recasts the ray.
 */
using UnityEngine;

namespace PriroTia
{
    public class FoliageCameraDetector : PriroTiaDetectorBase
    {
        public SceneRendererBase sceneRenderer;
        public Camera _camera;

        /// <summary>
        /// Radius of the culling sphere, and also half the side of the cube returned by
        /// GetLoadingBounds.
        /// </summary>
        public float radius = 50;
        Matrix4x4 worldToClipMatrix;

        Vector3 loadingVolumePosition;
        Quaternion loadingVolumeRotation;
        Vector3 loadingVolumeScale;

        bool isCameraMoved = false;
        bool isLoadingBoundsMoved = false;
        public float minMoveDist = 10; 
        
        int terrainLayerMask = -1;

        private void Start()
        {
            _camera = gameObject.GetComponent<Camera>();
            isCameraMoved = true;
            if (_camera)
            {
                worldToClipMatrix = _camera.projectionMatrix * _camera.worldToCameraMatrix;
            }
            if (sceneRenderer != null)
            {
                sceneRenderer.RefreshDetector(this);
            }
            // Only colliders on the layer named Terrain can place the sphere.
            terrainLayerMask = 1 << LayerMask.NameToLayer("Terrain");

            if (_camera)
            {
                UpdateBoundingSphere();
            }
        }

        public void RefreshSceneInstancdRenderer(SceneRendererBase _renderer)
        {
            sceneRenderer = _renderer;
            if (sceneRenderer != null)
            {
                sceneRenderer.RefreshDetector(this);
            }
        }

        public override Bounds GetLoadingBounds()
        {
            float size = radius * 2;
            // Centered on this transform, not on the culling sphere.
            return new Bounds(transform.position, new Vector3(size, size, size));
        }

        public override BoundingSphere GetLoadingBoundingShpere()
        {
            return boundingSphere;
        }

        public override bool IsLoadingBoundsMoved()
        {
            return isLoadingBoundsMoved;
        }

        /// <summary>
        /// Approximates a box-versus-sphere test: the box center must lie within the box's longest
        /// side plus radius of the sphere center. Example: with radius 50, a 50-unit block passes
        /// while the two centers are at most 100 apart. Using the full side rather than half makes
        /// the test generous.
        /// </summary>
        public override bool IsDetected(Bounds bounds)
        {
            float boundsMaxLength = Mathf.Max(bounds.size.x, Mathf.Max(bounds.size.y, bounds.size.z));
            float distCheck = boundsMaxLength + radius;

            if ((bounds.center - boundingSphere.position).sqrMagnitude > distCheck * distCheck)
            {
                return false;
            }
            return true;
        }

        public override bool IsMoved()
        {
            return isCameraMoved;
        }

        BoundingSphere boundingSphere;
        void UpdateBoundingSphere()
        {
            // The ray reaches 200 units. RaycastAll returns hits in no guaranteed order, so they
            // are sorted to take the nearest; with no hit, the sphere keeps its last value.
            RaycastHit[] hits = Physics.RaycastAll(_camera.transform.position, _camera.transform.forward, 200, terrainLayerMask);
            System.Array.Sort(hits, (a, b) => a.distance.CompareTo(b.distance));
            if (hits.Length > 0)
            {
                boundingSphere = new BoundingSphere(hits[0].point, radius);
            }
        }

        public void Update()
        {
            if (_camera)
            {
                var m = _camera.projectionMatrix * _camera.worldToCameraMatrix;
                
                // An unchanged view-projection matrix clears both flags, so IsMoved is true only
                // on frames where a change was seen.
                if (m == worldToClipMatrix)
                {
                    isLoadingBoundsMoved = false;
                    isCameraMoved = false;
                }
                else
                {
                    isCameraMoved = true;
                    worldToClipMatrix = m;
                    // The loading flag needs a changed scale or rotation, or a move of at least
                    // minMoveDist from the last recorded position. The record updates only when
                    // the flag is set, so small steps add up. Example: with minMoveDist 10, two
                    // 6-unit moves in the same direction trip it on the second move.
                    if (loadingVolumeScale == _camera.transform.lossyScale &&
                        loadingVolumeRotation == _camera.transform.rotation &&
                        (loadingVolumePosition - _camera.transform.position).sqrMagnitude < minMoveDist * minMoveDist)
                    {
                        isLoadingBoundsMoved = false;
                    }
                    else
                    {
                        isLoadingBoundsMoved = true;
                        loadingVolumePosition = _camera.transform.position;
                        loadingVolumeRotation = _camera.transform.rotation;
                        loadingVolumeScale = _camera.transform.lossyScale;
                    }
                }
                UpdateBoundingSphere();
            }
        }
    }
}
