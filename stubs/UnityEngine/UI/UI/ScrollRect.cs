// Part of the headless stand-in for the Unity engine: ScrollRect. Its normalized positions are computed from the
// bounds of the content within the viewport, and setting them moves the content; drags move the content, and after a
// drag it keeps its velocity (inertia) and is held in, or springs back into, the viewport.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Scroll view that differs from Unity in several ways. Elastic spring-back is linear rather
    /// than Unity's SmoothDamp. Content smaller than the viewport is not padded out to it. There is
    /// no potential-drag handler, so pressing on a coasting scroll view does not stop it, as it
    /// would in Unity, and a new drag starts from the old velocity.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
    {
        public enum MovementType { Unrestricted = 0, Elastic = 1, Clamped = 2 }
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] RectTransform m_Content;
        [SerializeField] bool m_Horizontal = true;
        [SerializeField] bool m_Vertical = true;
        [SerializeField] MovementType m_MovementType = MovementType.Elastic;
        [SerializeField] float m_Elasticity = 0.1f;
        [SerializeField] bool m_Inertia = true;
        [SerializeField] float m_DecelerationRate = 0.135f;
        [SerializeField] RectTransform m_Viewport;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        Vector2 m_PointerStartLocalCursor, m_Velocity;
        protected Vector2 m_ContentStartPosition, m_PrevPosition;
        protected Bounds m_ContentBounds, m_ViewBounds;
        Bounds m_PrevContentBounds, m_PrevViewBounds;
        bool m_Dragging;

        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        public bool inertia { get { return m_Inertia; } set { m_Inertia = value; } }
        public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
        protected RectTransform viewRect { get { return m_Viewport != null ? m_Viewport : (RectTransform)transform; } }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalizedPosition(value.x, 0); SetNormalizedPosition(value.y, 1); }
        }
        public float horizontalNormalizedPosition { get { return GetNormalizedPosition(0); } set { SetNormalizedPosition(value, 0); } }
        public float verticalNormalizedPosition { get { return GetNormalizedPosition(1); } set { SetNormalizedPosition(value, 1); } }

        float GetNormalizedPosition(int axis)
        {
            UpdateBounds();
            if (m_ContentBounds.size[axis] <= m_ViewBounds.size[axis]) return m_ViewBounds.min[axis] > m_ContentBounds.min[axis] ? 1f : 0f;
            return (m_ViewBounds.min[axis] - m_ContentBounds.min[axis]) / (m_ContentBounds.size[axis] - m_ViewBounds.size[axis]);
        }
        protected virtual void SetNormalizedPosition(float value, int axis)
        {
            UpdateBounds();
            if (m_Content == null) return;
            float hiddenLength = m_ContentBounds.size[axis] - m_ViewBounds.size[axis];
            float contentMin = m_ViewBounds.min[axis] - value * hiddenLength;
            var lp = m_Content.localPosition;
            float newLocal = lp[axis] + contentMin - m_ContentBounds.min[axis];
            if (Mathf.Abs(lp[axis] - newLocal) > 0.01f)
            {
                lp[axis] = newLocal;
                m_Content.localPosition = lp;
                m_Velocity[axis] = 0;
                UpdateBounds();
            }
        }

        /// <summary>
        /// Unity also widens content bounds that are smaller than the viewport to the viewport's
        /// size, placed by the content's pivot, so such content never needs an offset. Here those
        /// bounds stay small, so Elastic or Clamped movement pulls small content to the viewport's
        /// min edge, even with a top pivot.
        /// </summary>
        protected void UpdateBounds()
        {
            var vr = viewRect.rect;
            m_ViewBounds = new Bounds(vr.center, vr.size);
            if (m_Content == null) { m_ContentBounds = new Bounds(); return; }
            var corners = new Vector3[4];
            m_Content.GetWorldCorners(corners);
            var toLocal = viewRect.worldToLocalMatrix;
            Vector3 min = toLocal.MultiplyPoint3x4(corners[0]), max = min;
            for (int i = 1; i < 4; i++)
            {
                var p = toLocal.MultiplyPoint3x4(corners[i]);
                min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
                max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
            }
            m_ContentBounds = new Bounds((min + max) * 0.5f, max - min);
        }

        Vector2 CalculateOffset(Vector2 delta)
        {
            var offset = Vector2.zero;
            if (m_MovementType == MovementType.Unrestricted) return offset;
            Vector2 min = m_ContentBounds.min, max = m_ContentBounds.max;
            for (int axis = 0; axis < 2; axis++)
            {
                if (axis == 0 ? !m_Horizontal : !m_Vertical) continue;
                min[axis] += delta[axis]; max[axis] += delta[axis];
                if (min[axis] > m_ViewBounds.min[axis]) offset[axis] = m_ViewBounds.min[axis] - min[axis];
                else if (max[axis] < m_ViewBounds.max[axis]) offset[axis] = m_ViewBounds.max[axis] - max[axis];
            }
            return offset;
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (!m_Horizontal) position.x = m_Content.anchoredPosition.x;
            if (!m_Vertical) position.y = m_Content.anchoredPosition.y;
            if (position != m_Content.anchoredPosition) { m_Content.anchoredPosition = position; UpdateBounds(); }
        }

        public virtual void StopMovement() { m_Velocity = Vector2.zero; }
        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || m_Content == null) return;
            UpdateBounds();
            RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor);
            m_ContentStartPosition = m_Content.anchoredPosition;
            m_Dragging = true;
        }
        public virtual void OnEndDrag(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) m_Dragging = false; }
        public virtual void OnDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || m_Content == null) return;
            Vector2 localCursor;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out localCursor)) return;
            UpdateBounds();
            var position = m_ContentStartPosition + (localCursor - m_PointerStartLocalCursor);
            var offset = CalculateOffset(position - m_Content.anchoredPosition);
            if (m_MovementType == MovementType.Clamped) position += offset;
            else if (m_MovementType == MovementType.Elastic)
            {
                for (int axis = 0; axis < 2; axis++)
                    if (offset[axis] != 0) position[axis] -= RubberDelta(offset[axis], m_ViewBounds.size[axis]);
            }
            SetContentAnchoredPosition(position);
        }
        static float RubberDelta(float overStretching, float viewSize)
        {
            return (1 - (1 / ((Mathf.Abs(overStretching) * 0.55f / viewSize) + 1))) * viewSize * Mathf.Sign(overStretching);
        }

        protected virtual void LateUpdate()
        {
            if (m_Content == null) return;
            UpdateBounds();
            float dt = Time.unscaledDeltaTime;
            var offset = CalculateOffset(Vector2.zero);
            if (!m_Dragging && (offset != Vector2.zero || m_Velocity != Vector2.zero) && dt > 0)
            {
                var position = m_Content.anchoredPosition;
                for (int axis = 0; axis < 2; axis++)
                {
                    if (m_MovementType == MovementType.Elastic && offset[axis] != 0)
                    {
                        // Unity springs back with Mathf.SmoothDamp and keeps the resulting speed.
                        // Here a linear fraction dt/elasticity of the offset is applied each frame
                        // and velocity is zeroed. For example, elasticity 0.1 and dt 0.02 close
                        // 20% of the offset per frame.
                        position[axis] += offset[axis] * Mathf.Clamp01(dt / Mathf.Max(m_Elasticity, 0.0001f));
                        m_Velocity[axis] = 0;
                    }
                    else if (m_Inertia)
                    {
                        m_Velocity[axis] *= Mathf.Pow(m_DecelerationRate, dt);
                        if (Mathf.Abs(m_Velocity[axis]) < 1) m_Velocity[axis] = 0;
                        position[axis] += m_Velocity[axis] * dt;
                    }
                    else m_Velocity[axis] = 0;
                }
                if (m_MovementType == MovementType.Clamped) position += CalculateOffset(position - m_Content.anchoredPosition);
                SetContentAnchoredPosition(position);
            }
            if (m_Dragging && m_Inertia && dt > 0)
            {
                Vector3 newVelocity = (m_Content.anchoredPosition - m_PrevPosition) / dt;
                m_Velocity = Vector3.Lerp(m_Velocity, newVelocity, dt * 10);
            }
            if (m_ViewBounds != m_PrevViewBounds || m_ContentBounds != m_PrevContentBounds || m_Content.anchoredPosition != m_PrevPosition)
            {
                m_OnValueChanged.Invoke(normalizedPosition);
                m_PrevViewBounds = m_ViewBounds; m_PrevContentBounds = m_ContentBounds; m_PrevPosition = m_Content.anchoredPosition;
            }
        }

        protected override void OnDisable() { m_Dragging = false; m_Velocity = Vector2.zero; base.OnDisable(); }
    }
}
