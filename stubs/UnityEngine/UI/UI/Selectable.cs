// Part of the headless stand-in for the Unity engine: Selectable (interactable, selection, spatial navigation between
// the enabled selectables) and Button (onClick on a click).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Candidates come only from the static list of enabled Selectables. Unity skips selectables
    /// whose navigation mode is None and lets explicit navigation choose the Up and Down targets,
    /// but this stub has no navigation setting and always searches by score.
    /// </summary>
    public class Selectable : UIBehaviour
    {
        static readonly List<Selectable> s_List = new List<Selectable>();
        public static List<Selectable> allSelectables { get { return s_List; } }

        [SerializeField] bool m_Interactable = true;
        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }

        public virtual bool IsInteractable()
        {
            if (!m_Interactable) return false;
            for (var t = transform; t != null; t = t.parent)
            {
                var g = t.GetComponent<CanvasGroup>();
                if (g != null && g.enabled) { if (!g.interactable) return false; if (g.ignoreParentGroups) break; }
            }
            return true;
        }

        protected override void OnEnable() { base.OnEnable(); s_List.Add(this); }
        protected override void OnDisable() { s_List.Remove(this); base.OnDisable(); }

        public virtual void Select()
        {
            if (EventSystem.current == null || EventSystem.current.alreadySelecting) return;
            EventSystem.current.SetSelectedGameObject(gameObject);
        }

        public Selectable FindSelectable(Vector3 dir)
        {
            dir = dir.normalized;
            Vector3 localDir = Quaternion.Inverse(transform.rotation) * dir;
            Vector3 pos = transform.TransformPoint(GetPointOnRectEdge(transform as RectTransform, localDir));
            float maxScore = float.NegativeInfinity;
            Selectable best = null;
            foreach (var sel in s_List)
            {
                if (sel == this || sel == null || !sel.IsInteractable()) continue;
                var rt = sel.transform as RectTransform;
                Vector3 center = rt != null ? (Vector3)rt.rect.center : Vector3.zero;
                Vector3 toSel = sel.transform.TransformPoint(center) - pos;
                float dot = Vector3.Dot(dir, toSel);
                if (dot <= 0) continue;
                float score = dot / toSel.sqrMagnitude;
                if (score > maxScore) { maxScore = score; best = sel; }
            }
            return best;
        }
        static Vector3 GetPointOnRectEdge(RectTransform rect, Vector2 dir)
        {
            if (rect == null) return Vector3.zero;
            if (dir != Vector2.zero) dir /= Mathf.Max(Mathf.Abs(dir.x), Mathf.Abs(dir.y));
            dir = rect.rect.center + Vector2.Scale(rect.rect.size, dir * 0.5f);
            return dir;
        }
        public virtual Selectable FindSelectableOnUp() { return FindSelectable(transform.rotation * Vector3.up); }
        public virtual Selectable FindSelectableOnDown() { return FindSelectable(transform.rotation * Vector3.down); }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }

        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable()) m_OnClick.Invoke();
        }
    }
}
