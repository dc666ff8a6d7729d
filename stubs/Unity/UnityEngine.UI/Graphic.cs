// Stand-in for UnityEngine.UI.Graphic, not the real one: only the members this project calls.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>A UI element that would be drawn: holds its colour and material; nothing is drawn.</summary>
    public abstract class Graphic : UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;

        public virtual Material material { get; set; }

        /// <summary>The material the graphic would be drawn with.</summary>
        public virtual Material materialForRendering => material;

        public bool raycastTarget { get; set; } = true;

        public RectTransform rectTransform => transform as RectTransform;

        public Canvas canvas => GetComponentInParent<Canvas>();

        public virtual Texture mainTexture => null;

        protected virtual void OnPopulateMesh(VertexHelper vh) => vh.Clear();
    }
}
