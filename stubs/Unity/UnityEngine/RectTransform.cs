// Stand-in for the Unity engine's UnityEngine.RectTransform, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>A Transform with the UI layout's anchors, pivot and size; rect is worked out from them and the parent's rect.</summary>
    public sealed class RectTransform : Transform
    {
        public enum Axis
        {
            Horizontal = 0,
            Vertical = 1
        }

        public enum Edge
        {
            Left = 0,
            Right = 1,
            Top = 2,
            Bottom = 3
        }

        private Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        private Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
        private Vector2 m_AnchoredPosition;
        private Vector2 m_SizeDelta = new Vector2(100f, 100f);
        private Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

        public Vector2 anchorMin { get => m_AnchorMin; set { m_AnchorMin = value; Changed(); } }
        public Vector2 anchorMax { get => m_AnchorMax; set { m_AnchorMax = value; Changed(); } }
        public Vector2 anchoredPosition { get => m_AnchoredPosition; set { m_AnchoredPosition = value; Changed(); } }
        public Vector2 sizeDelta { get => m_SizeDelta; set { m_SizeDelta = value; Changed(); } }
        public Vector2 pivot { get => m_Pivot; set { m_Pivot = value; Changed(); } }

        public Vector3 anchoredPosition3D
        {
            get => new Vector3(m_AnchoredPosition.x, m_AnchoredPosition.y, localPosition.z);
            set { anchoredPosition = new Vector2(value.x, value.y); Vector3 p = localPosition; p.z = value.z; localPosition = p; }
        }

        public Vector2 offsetMin
        {
            get => m_AnchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot);
            set
            {
                Vector2 offset = value - offsetMin;
                m_SizeDelta -= offset;
                m_AnchoredPosition += Vector2.Scale(offset, Vector2.one - m_Pivot);
                Changed();
            }
        }

        public Vector2 offsetMax
        {
            get => m_AnchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot);
            set
            {
                Vector2 offset = value - offsetMax;
                m_SizeDelta += offset;
                m_AnchoredPosition += Vector2.Scale(offset, m_Pivot);
                Changed();
            }
        }

        private Rect ParentRect => parent is RectTransform p ? p.rect : new Rect(0f, 0f, 0f, 0f);

        public Rect rect
        {
            get
            {
                Rect parentRect = ParentRect;
                Vector2 size = Vector2.Scale(parentRect.size, m_AnchorMax - m_AnchorMin) + m_SizeDelta;
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }

        private void Changed()
        {
            hasChanged = true;
            if (m_GameObject == null) return;
            foreach (MonoBehaviour behaviour in m_GameObject.GetComponents<MonoBehaviour>()) EngineLoop.SendMessageTo(behaviour, "OnRectTransformDimensionsChange");
        }
    }
}
