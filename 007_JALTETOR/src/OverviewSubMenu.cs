/*
 * Base for the submenus of an overview hub. Subclasses override the empty Setup, Activate,
 * Deactivate and UpdateInput hooks. The base holds serialized references to the parent hub, the
 * page's prompt data, a character render and padding objects, and a helper that fires Animator
 * triggers.
 */
using System.Collections.Generic;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR {
    public abstract class OverviewSubMenu : MonoBehaviour {
        [SerializeField]
        protected OverviewHubMenu _parentHub;

        [SerializeField]
        protected List<HubMenuInputPrompt.PromptData> _pagePromptData;

        [SerializeField]
        protected GameObject _characterRender;

        [SerializeField]
        protected GameObject[] _paddingObjects4_3;

        protected bool _isActive;

        public List<HubMenuInputPrompt.PromptData> PagePromptData => _pagePromptData;


        public virtual void Setup() {
        }
        public virtual void Activate() {
        }

        public virtual void Deactivate() {
        }

        /// <summary>
        /// currentFocus is passed by ref so an override can replace the focus the caller keeps.
        /// </summary>
        public virtual void UpdateInput(ref UINavigationFocus currentFocus) {
        }

        /// <summary>
        /// Sends the trigger only when the animator component is enabled and its GameObject is
        /// active in the hierarchy; otherwise it returns false so the caller knows nothing was
        /// sent.
        /// </summary>
        protected bool TrySetTrigger(Animator animator, int triggerHash) {
            if (animator.isActiveAndEnabled) {
                animator.SetTrigger(triggerHash);
                return true;
            }

            return false;
        }
    }
}
