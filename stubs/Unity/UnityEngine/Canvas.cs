// Stand-in for the Unity engine's UnityEngine.Canvas, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>A UI canvas's settings, held; draws nothing.</summary>
    public sealed class Canvas : Behaviour
    {
        public static event Action willRenderCanvases;
        public Camera worldCamera { get; set; }
        public int sortingOrder { get; set; }

        public static void ForceUpdateCanvases() => willRenderCanvases?.Invoke();
    }
}
