/*
 * Declares the scroll-view item for one advice entry. It holds serialized banner colours and
 * background objects for suggestion, notification and warning styles, a banner image, summary
 * text, an icon image and a navigation focus, plus a handle for an asynchronous icon sprite load.
 * Its NavigationFocus getter returns null, and Refresh and Reset have empty bodies.
 */
using I2.Loc;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class OverviewAdviceMenuItem : ScrollViewItem
    {
        /// <summary>
        /// Overrides the base item's focus accessor; the getter returns null.
        /// </summary>
        public override UINavigationFocus NavigationFocus
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Takes the base IData type; OverviewAdviceMenu.Data is one type that implements it.
        /// </summary>
        public override void Refresh(IData dataIn)
        {
        }

        public override void Reset()
        {
        }

        [SerializeField]
        private Color _suggestionBannerColour;

        [SerializeField]
        private Color _notificationBannerColour;

        [SerializeField]
        private Color _warningBannerColour;

        [SerializeField]
        private Image _bannerBackground;

        [SerializeField]
        private GameObject _suggestionBackground;

        [SerializeField]
        private GameObject _notificationBackground;

        [SerializeField]
        private GameObject _warningBackground;

        [SerializeField]
        private TMP_Text _textSummary;

        [SerializeField]
        private Image _advisorItemIcon;

        [SerializeField]
        private UINavigationFocus _navigationFocus;

        /// <summary>
        /// Not serialized, so it holds its type's default value until code assigns it.
        /// </summary>
        private SpriteAsyncOperationHandle _advisorItemIconOperationHandle;
    }
}
