using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The overlays shown between scenes: a black screen and a static outline.
    /// </summary>
    public class TransitionScene : MonoBehaviour
    {
        public class Overlay
        {
            public bool IsShown { get; private set; }

            public bool IsPlaying { get; private set; }

            public void Show() => IsShown = true;

            public void Hide() => IsShown = false;

            public void StopAndHide()
            {
                IsPlaying = false;
                IsShown = false;
            }
        }

        public static TransitionScene Instance { get; private set; }

        public Overlay BlackScreen { get; } = new Overlay();

        public Overlay OutLineStatic { get; } = new Overlay();

        private void Awake()
        {
            Instance = this;
        }
    }
}
