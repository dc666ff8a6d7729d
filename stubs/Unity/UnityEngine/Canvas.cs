// Stand-in for the Unity engine's UnityEngine.Canvas, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>A UI canvas's settings, held; draws nothing.</summary>
    public sealed class Canvas : Behaviour
    {
        public static event Action willRenderCanvases;

        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
        public float planeDistance { get; set; } = 100f;
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public bool pixelPerfect { get; set; }
        public int renderOrder => sortingOrder;
        public AdditionalCanvasShaderChannels additionalShaderChannels { get; set; }
        public bool isRootCanvas => transform == null || transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null;

        public Canvas rootCanvas
        {
            get
            {
                Canvas root = this;
                for (Transform t = transform?.parent; t != null; t = t.parent)
                {
                    Canvas c = t.GetComponent<Canvas>();
                    if (c != null) root = c;
                }
                return root;
            }
        }

        public static void ForceUpdateCanvases() => willRenderCanvases?.Invoke();
    }
}
