using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR
{
    /// <summary>
    /// Job icon in the table header, with its own tooltip and warning image.
    /// </summary>
    public class StaffJobAssignmentUI_HeaderJobIcon : MonoBehaviour
    {
        public Image JobIcon => _jobIcon;

        public TooltipSpawner TooltipSpawner => _tooltipSpawner;

        public Image WarningIcon => _warningIcon;

        public void SetSpriteAsync(AssetReferenceT<Sprite> sprite)
        {
        }

        public void Cleanup()
        {
        }

        [SerializeField]
        private Image _jobIcon;

        [SerializeField]
        private TooltipSpawner _tooltipSpawner;

        [SerializeField]
        private Image _warningIcon;

        /// <summary>
        /// The icon sprite is loaded through Addressables. This handle keeps the load operation
        /// reachable after SetSpriteAsync returns.
        /// </summary>
        private SpriteAsyncOperationHandle _iconAsyncOperation;
    }
}
