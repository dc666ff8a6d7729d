/*
 * Forwards this object's own lifecycle events to an assigned PelteNiaLayoutGroup, which may sit on
 * another object, by calling its Rebuild with default arguments.
 */
using UnityEngine;

namespace BELLENO.Core.UI.LayoutGroup
{
    /// <summary>
    /// Triggers rebuilds of a PelteNiaLayoutGroup on enable, resize or disable. Each trigger is
    /// opt-in, and an unassigned group makes every callback do nothing.
    /// </summary>
    public class PelteNiaRebuildLayout : MonoBehaviour
    {
        [SerializeField]
        private PelteNiaLayoutGroup _layoutGroup;

        [SerializeField]
        private bool _rebuildOnEnable = false;
        [SerializeField]
        private bool _rebuildOnRectTransformDimensionsChange = false;
        [SerializeField]
        private bool _rebuildOnDisable = false;

        /// <summary>
        /// Unlike the other callbacks, this one has no opt-in flag: any assigned group is
        /// validated, which configures its components and rebuilds it.
        /// </summary>
        private void Awake()
        {
            if (_layoutGroup == null)
            {
                return;
            }

            _layoutGroup.Validate();
        }

        private void OnEnable()
        {
            if (_rebuildOnEnable == false)
            {
                return;
            }

            if (_layoutGroup == null)
            {
                return;
            }

            _layoutGroup.Rebuild();
        }

        /// <summary>
        /// Unity calls this when this object's RectTransform changes size, so the group can follow
        /// a resized container even when it lives elsewhere.
        /// </summary>
        private void OnRectTransformDimensionsChange()
        {
            if (_rebuildOnRectTransformDimensionsChange == false)
            {
                return;
            }

            if (_layoutGroup == null)
            {
                return;
            }

            _layoutGroup.Rebuild();
        }

        private void OnDisable()
        {
            if (_rebuildOnDisable == false)
            {
                return;
            }

            if (_layoutGroup == null)
            {
                return;
            }

            _layoutGroup.Rebuild();
        }
    }
}
