/*
 * Animates a button from its starting pose toward a shifted, enlarged pose while active, and back
 * while inactive. The asset holds the tuning values. Each Create makes an Instance that captures
 * the RectTransform's pose at that moment, and each Update moves a progress value between 0 and 1
 * with LerpLoop and interpolates position and scale from it.
 */
using UnityEngine;

namespace BELLENO.Core.UI
{
    public class UIButtonAnimationScaleAndOffset : UIButtonAnimation
    {
        [SerializeField]
        private float _interpSpeed = 20;

        [SerializeField]
        private float _scale = 1.2f;

        [SerializeField]
        private Vector2 _offset = new Vector2( 20, -20);

        public override UIButtonAnimationInstance Create(RectTransform root)
        {
            return new Instance(root, this);
        }

        private class Instance : UIButtonAnimationInstance
        {
            public Instance(RectTransform root, UIButtonAnimationScaleAndOffset definition)
            {
                _definition = definition;
                _rectTransform = root;
                // Captured once here, so the pose at creation time is the rest pose for the whole
                // animation.
                _anchor = root.anchoredPosition3D;
                _scale = root.localScale;
            }

            public override bool Update(bool active)
            {
                bool bDone;

                // The returned flag comes from LerpLoop; time is unscaled, so the animation also
                // runs while the game is paused.
                if (active)
                    bDone = LerpLoop(ref _time, 1, _definition._interpSpeed, Time.unscaledDeltaTime);
                else
                    bDone = LerpLoop(ref _time, 0, _definition._interpSpeed, Time.unscaledDeltaTime);

                // With the defaults at progress 0.5, the button sits 10 right and 10 down of its
                // rest position at 1.1 times its scale. The anchor is a Vector2, so z is written
                // as 0.
                _rectTransform.anchoredPosition3D = Vector2.Lerp(_anchor, _anchor + _definition._offset, _time);
                _rectTransform.localScale = Vector3.Lerp(_scale, _scale * _definition._scale, _time);

                return bDone;
            }

            private float _time = 0;
            private RectTransform _rectTransform;
            private Vector2 _anchor;
            private Vector3 _scale;
            private UIButtonAnimationScaleAndOffset _definition;
        }
    }
}
