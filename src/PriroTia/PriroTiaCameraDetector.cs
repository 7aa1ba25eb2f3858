/*
 * A camera-driven detector that tells scene renderers where to load and what is visible. Each
 * Update compares the world-to-clip matrix with the previous one to set the moved flag. Only when
 * the camera has moved minMoveDist or more, turned, or changed scale is the loading volume
 * re-centered, optionally shifted sideways to the highest Terrain hit along the view direction.
 * IsDetected tests bounds against the cached matrix, widened by clipExtent, and Start and
 * RefreshSceneInstancdRenderer register the detector with a SceneRendererBase.
 */
using UnityEngine;

namespace PriroTia
{
    public abstract class PriroTiaDetectorBase : MonoBehaviour, IDetector
    {
        public Vector3 Position { get { return transform.position; } }

        public abstract Bounds GetLoadingBounds();

        public abstract BoundingSphere GetLoadingBoundingShpere();

        public abstract bool IsLoadingBoundsMoved();

        public abstract bool IsDetected(Bounds bounds);

        public abstract bool IsMoved();
    }

    public class PriroTiaCameraDetector : PriroTiaDetectorBase
    {
        public SceneRendererBase sceneRenderer;
        public Vector3 loadingVolumeSize = new Vector3(100, 100, 100);
        public Vector2 clipExtent = Vector2.zero;
        public float minMoveDist = 10.0f;
        public bool calcLoadingBoundsOffset = true;
        public Camera _camera = null;

        Matrix4x4 worldToClipMatrix = new Matrix4x4();

        Vector3 loadingVolumePosition = Vector3.zero;
        Quaternion loadingVolumeRotation = Quaternion.identity;
        /// <summary>
        /// Starts at zero, so unless the camera's lossyScale is also zero, the first detected
        /// movement always re-centers the loading volume.
        /// </summary>
        Vector3 loadingVolumeScale = Vector3.zero;
        Vector3 loadignVolumeOffset = Vector3.zero;

        bool isCameraMoved = false;
        bool isLoadingBoundsMoved = false;

        void Start()
        {
            _camera = gameObject.GetComponent<Camera>();
            // The detector reports movement until the first Update. That Update compares against
            // the matrix captured here, so a camera that has not moved clears the flag.
            isCameraMoved = true;
            worldToClipMatrix = _camera.projectionMatrix * _camera.worldToCameraMatrix;
            loadignVolumeOffset = Vector3.zero;

            if (sceneRenderer != null)
            {
                sceneRenderer.RefreshDetector(this);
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

        public override bool IsMoved()
        {
            return isCameraMoved;
        }

        public override Bounds GetLoadingBounds()
        {
            // Centered on the camera plus the Terrain-derived horizontal offset. The offset
            // changes only when the loading volume is re-centered.
            return new Bounds(_camera.transform.position + loadignVolumeOffset, loadingVolumeSize);
        }

        public override BoundingSphere GetLoadingBoundingShpere()
        {
            // Radius is half the largest side; for example, a size of (100, 40, 120) gives a
            // radius of 60.
            return new BoundingSphere(transform.position + loadignVolumeOffset, Mathf.Max(Mathf.Max(loadingVolumeSize.x, loadingVolumeSize.z), loadingVolumeSize.y) * 0.5f);
        }

        public override bool IsLoadingBoundsMoved()
        {
            return isLoadingBoundsMoved;
        }

        public void Update()
        {
            //check Camera is moved or not
            if (_camera)
            {
                Matrix4x4 worldToClipMatrix_this = _camera.projectionMatrix * _camera.worldToCameraMatrix;

                // Exact matrix equality, so any change to the view or the projection counts as
                // movement.
                if (worldToClipMatrix_this == worldToClipMatrix)
                {
                    isLoadingBoundsMoved = false;
                    isCameraMoved = false;
                }
                else
                {
                    //Camera is moving
                    isCameraMoved = true;
                    worldToClipMatrix = worldToClipMatrix_this;

                    //check scane is world loading need update
                    if (loadingVolumeScale == _camera.transform.lossyScale && loadingVolumeRotation == _camera.transform.rotation && ((loadingVolumePosition - _camera.transform.position).sqrMagnitude < minMoveDist * minMoveDist))
                    {
                        // Small moves keep the previous loading volume. With minMoveDist 10, a
                        // 9-unit shift gives 81 < 100 and keeps it, while an 11-unit shift
                        // re-centers it.
                        isLoadingBoundsMoved = false;
                    }
                    else
                    {
                        isLoadingBoundsMoved = true;
                        loadingVolumePosition = _camera.transform.position;
                        loadingVolumeRotation = _camera.transform.rotation;
                        loadingVolumeScale = _camera.transform.lossyScale;
                        if (calcLoadingBoundsOffset)
                        {
                            Ray ray_down = new Ray(_camera.transform.position, _camera.transform.forward);
                            // Casts up to 100 units along the camera's forward direction, hitting
                            // only the Terrain layer.
                            RaycastHit[] hits = Physics.RaycastAll(ray_down, 100.0f, 1 << LayerMask.NameToLayer("Terrain"));
                            Vector3 hitPoint = _camera.transform.position;
                            float hitTop = float.MinValue;
                            // Keeps the highest hit. With no hits, hitTop stays at MinValue and
                            // the previous offset is kept.
                            for (int i = 0; i < hits.Length; ++i)
                            {
                                if (hits[i].point.y > hitTop)
                                {
                                    hitTop = hits[i].point.y;
                                    hitPoint = hits[i].point;
                                }
                            }

                            if (hitTop > float.MinValue)
                            {
                                loadignVolumeOffset.x = hitPoint.x - _camera.transform.position.x;
                                loadignVolumeOffset.z = hitPoint.z - _camera.transform.position.z;
                                // Only the horizontal position is shifted, so the volume stays at
                                // the camera's height.
                                loadignVolumeOffset.y = 0;
                            }
                        }
                        else
                        {
                            loadignVolumeOffset = Vector3.zero;
                        }
                    }
                }
            }
        }

        public override bool IsDetected(Bounds bounds)
        {
            // Tests against the matrix cached in the last Update, not the live camera. clipExtent
            // widens x and y symmetrically.
            return GSBoundsEx.IsBoundsInCameraEx(bounds, worldToClipMatrix, -clipExtent.x, clipExtent.x, -clipExtent.y, clipExtent.y);
        }
    }
}
