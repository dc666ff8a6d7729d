using System;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR
{
    /// <summary>
    /// Job icon in the table header, with its own tooltip and warning image.
    /// </summary>
    public class StaffJobAssignmentUI_HeaderJobIcon : UINavigationFocus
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

        /// <summary> Exhausted once no more staff can take the header's job. </summary>
        public enum EState
        {
            Normal,
            Exhausted
        }

        public EState State { get; set; }

        /// <summary> The job type the header stands for, set per tab. </summary>
        public StaffJobType JobType { get; set; }

        public event Action OnClick;

        /// <summary> Whether any staff member holds the header's job. </summary>
        public bool HasAssignedStaff() => StaffController.Exists && StaffController.Instance.AnyJobAssignments(JobType);

        /// <summary> The warning shows while nobody holds the header's job. </summary>
        public void RefreshNumbers()
        {
            _warningIcon.enabled = !HasAssignedStaff();
        }

        public void ShowTooltip() => _tooltipSpawner.Show();

        public void HideTooltip() => _tooltipSpawner.Hide();

        public override void OnSubmit(UnityEngine.EventSystems.BaseEventData eventData)
        {
            base.OnSubmit(eventData);
            OnClick?.Invoke();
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
