/*
 * A timeline element that shows one campus event with an icon, a background, a background bar and
 * a tooltip. Set takes the event and a timetable, and the serialized valid and invalid colour
 * pairs are the two colour schemes.
 */
using I2.Loc;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class TimelineEventUI : TimelineElementUI
    {
        [SerializeField] private CanvasGroup CanvasGroup;
        [SerializeField] private Image _icon;
        [SerializeField] private Image _bg;
        [SerializeField] private Image _bgBar;
        /// <summary>
        /// Foreground and background colours, one pair for the valid state and one for the invalid
        /// state.
        /// </summary>
        [SerializeField] private Color _colorValid;
        [SerializeField] private Color _colorBGValid;
        [SerializeField] private Color _colorInvalid;
        [SerializeField] private Color _colorBGInvalid;
        [SerializeField] private TooltipSpawner _tooltipSpawner;
        /// <summary>
        /// Handle for the icon sprite load.
        /// </summary>
        private SpriteAsyncOperationHandle _iconOperationHandle;

        /// <summary>
        /// Get-only, so it is read-only to callers.
        /// </summary>
        public bool Active
        {
            get;
        }

        public void Set(CampusEventInstance activity, Timetable timetable)
        {
        }

        /// <summary>
        /// Overrides the base OnDestroy; the base version runs only if this override calls it.
        /// </summary>
        protected override void OnDestroy()
        {
        }
    }
}
