/*
 * Holds a canvas reference for the bootstrap loading screen, which callers set and clear, and
 * stops the icon animation when the object is destroyed.
 */
using BELLENO.Core;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;

namespace JALTETOR
{
    public class JALTETORBootstrapLoadingScreen : MonoBehaviour
    {
        public void SetCanvas(Canvas canvas)
        {
            _canvas = canvas;
        }

        public void DeregisterCanvas()
        {
            _canvas = null;
        }

        /// <summary>
        /// Disabling the animator stops the icon animation; the null check covers an inspector
        /// field left unassigned.
        /// </summary>
        private void OnDestroy()
        {
            if (_iconAnimator != null)
            {
                _iconAnimator.enabled = false;
            }
        }

        [SerializeField]
        private Animator _iconAnimator;

        [SerializeField]
        private Graphic[] _graphics;

        private Canvas _canvas;
    }
}
