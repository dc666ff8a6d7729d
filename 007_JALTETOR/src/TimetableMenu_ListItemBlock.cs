/*
 * Drives one cell of the timetable grid. Set fills the cell from an academic activity or campus
 * event for a period and year offset, and turns on either the empty root or the block root. Each
 * frame, Update asks the TimetableMenu singleton whether the cell's timeline period overlaps or
 * sits in an invalid room. It then fades the background and icon toward the error colours or
 * white, and shows or hides the warning. A button click reports the block period through
 * OnSelected, and the tooltip spawner gets its content from TimetableMenu.ShowTooltip using the
 * cell's stored values.
 */
using System;
using TMPro;
using BELLENO;
using BELLENO.Core.Addressables;
using BELLENO.Core.Input;
using BELLENO.Core.UI;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace JALTETOR
{
    public class TimetableMenu_ListItemBlock : MonoBehaviour
    {
        // Fields
        public RectTransform RectTransform; // 0x18
        [SerializeField] private UIButton _button; // 0x20
        [SerializeField] private Transform _rootEmpty; // 0x28
        [SerializeField] private Transform _rootBlock; // 0x30
        [SerializeField] private Transform _rootWarning; // 0x38
        [SerializeField] private Image _bgBlock; // 0x40
        [SerializeField] private Image _iconBlock; // 0x48
        [SerializeField] private Image _iconAdd; // 0x50
        [SerializeField] private Color _colorFreeIcon; // 0x58
        [SerializeField] private Color _colorErrorBG; // 0x68
        [SerializeField] private Color _colorErrorIcon; // 0x78
        [SerializeField] private float _iconFadeSpeed; // 0x88
        [SerializeField] private TooltipSpawner _tooltipSpawner; // 0x90
        private bool _pointerEnter; // 0x98
        private int _yearOffset; // 0x9C
        /// <summary>
        /// Period index from the slot's GetOverlappingPeriodIndex; a click reports this value.
        /// </summary>
        private int _blockPeriod; // 0xA0
        /// <summary>
        /// Period index from the slot's GetActualPeriodIndex; Update queries overlaps with it and
        /// the tooltip is built from it.
        /// </summary>
        private int _timelinePeriod; // 0xA4
        /// <summary>
        /// Written by Set and overwritten by Update on each frame where TryGetOverlapValue
        /// succeeds.
        /// </summary>
        private AcademicActivityInstance _activity; // 0xA8
        private CampusEventInstance _campusEvent; // 0xB0
        private bool _isAValidRoomForEvent; // 0xB8
        /// <summary>
        /// True only for a block whose activity is AdjustableInteractable; while it is true, Update
        /// skips the hover handling.
        /// </summary>
        private bool _interactable; // 0xB9
        /// <summary>
        /// Holds the icon load started in Set; it is released before each new load and disposed in
        /// OnDestroy.
        /// </summary>
        private SpriteAsyncOperationHandle _iconBlockOperationHandle; // 0xC0
        public Action<int> OnSelected; // 0xE8

        // Properties
        public UIButton Button => _button; // 0x753510
        /// <summary>
        /// A cell counts as empty while its empty root is active. Update's hover code can set that
        /// root active, after which the cell reads as empty and the hover code stops running.
        /// </summary>
        public bool IsEmpty => _rootEmpty.gameObject.activeSelf; // 0x13DD440
        /// <summary>
        /// Every cell spans one period.
        /// </summary>
        public int Duration => 1; // 0x13DD460

        // Methods

        // RVA: 0x13DD4E0 Offset: 0x13DBEE0 VA: 0x1813DD4E0
        private void Awake()
        {
            // Clicks are routed through OnSelected_Impl so that subscribers receive the block
            // period.
            _button.OnClick.AddListener(OnSelected_Impl);
            // When no spawner was assigned in the inspector, one is created under the button.
            // SetParent with false keeps the new object's local position, rotation and scale.
            if (_tooltipSpawner == null)
            {
                _tooltipSpawner = new GameObject("Tooltip Spawner").AddComponent<TooltipSpawner>();
                _tooltipSpawner.transform.SetParent(_button.transform, false);
            }

            // The spawner asks this provider for content, so each tooltip uses the cell's latest
            // fields.
            _tooltipSpawner.SetDataProvider(TooltipDataProvider);
        }

        // RVA: 0x13DD870 Offset: 0x13DC270 VA: 0x1813DD870
        private void OnDestroy()
        {
            if (_tooltipSpawner != null)
            {
                _iconBlockOperationHandle.Dispose();
            }
        }

        // RVA: 0x13DDC00 Offset: 0x13DC600 VA: 0x1813DDC00
        private void TooltipDataProvider(Tooltip tooltipIn)
        {
            // The passed tooltip is not used; TimetableMenu.ShowTooltip builds the content from
            // this cell's stored values and the menu's selected year.
            var instance = SingletonMonoBehaviour<TimetableMenu>.Instance;
            instance.ShowTooltip(_yearOffset, _timelinePeriod,
                instance.SelectedYear, _activity, _campusEvent, _isAValidRoomForEvent, Button);
        }

        // RVA: 0x13DDCA0 Offset: 0x13DC6A0 VA: 0x1813DDCA0
        public void Reset()
        {
            // Clears the cell's data and colours. The year offset, the room flag and the active
            // roots keep the values from the last Set.
            _pointerEnter = false;
            _activity = default;
            _campusEvent = default;
            _timelinePeriod = 0;
            _blockPeriod = 0;
            _interactable = false;
            _bgBlock.color = Color.white;
            _iconBlock.color = Color.white;
        }

        // RVA: 0x13DDE40 Offset: 0x13DC840 VA: 0x1813DDE40
        private void Update()
        {
            var instance = SingletonMonoBehaviour<TimetableMenu>.Instance;
            var backColor = Color.white;
            var iconColor = Color.white;
            // Empty cells skip the overlap query, so their colours fade back to white.
            var isEmpty = _rootEmpty.gameObject.activeSelf;
            // TryGetOverlapValue writes the activity and the event directly into the cell's
            // fields.
            if (!isEmpty && instance.TryGetOverlapValue(_timelinePeriod,
                    instance.SelectedYear, out var isAValidRoomForEvent, out var isEventOverlapValue, out _activity, out _campusEvent))
            {
                _isAValidRoomForEvent = isAValidRoomForEvent;
                // An overlap or an invalid room marks an error. An error shows the warning root,
                // and the clear case hides it.
                if (isEventOverlapValue || !isAValidRoomForEvent)
                {
                    backColor = _colorErrorBG;
                    iconColor = _colorErrorIcon;
                    _rootWarning.localScale = Vector3.one;
                }
                else
                {
                    _rootWarning.localScale = Vector3.zero;
                }
            }

            // Lerp covers part of the gap on each frame. With deltaTime 0.02 and _iconFadeSpeed 5,
            // t is 0.1, so 10% of the remaining difference is covered. Color.Lerp clamps t at 1,
            // so large values snap at once.
            _bgBlock.color = Color.Lerp(_bgBlock.color, backColor, Time.deltaTime * _iconFadeSpeed);
            _iconBlock.color = Color.Lerp(_iconBlock.color, iconColor, Time.deltaTime * _iconFadeSpeed);
            // Hover handling runs only for a non-empty, non-interactable cell while the menu is
            // unlocked.
            if (instance.Locked || isEmpty || _interactable)
            {
                return;
            }

            // The button's isOn state is used as the hover flag. While it is on, the empty root is
            // hidden and the add icon is fully opaque; otherwise the add icon is transparent.
            _pointerEnter = _button.isOn;
            _rootEmpty.gameObject.SetActive(!_pointerEnter);
            _iconAdd.color = _colorFreeIcon with { a = _pointerEnter ? 1f : 0f };
        }

        // RVA: 0x13DDFF0 Offset: 0x13DC9F0 VA: 0x1813DDFF0
        // ReSharper disable once InconsistentNaming
        public void Set(AcademicActivityInstance activity, CampusEventInstance campusEvent, int period, int yearOffset,
            bool isAValidRoomForEvent)
        {
            _activity = activity;
            _campusEvent = campusEvent;
            var isBlock = _activity != null;
            // The date is shifted by one year less than yearOffset, so an offset of 1 uses the
            // current date and an offset of 0 uses a date one year back.
            var ts = DateTime.Now.AddYears(yearOffset - 1);
            // The weekday is shifted down by one, so Monday (1) becomes Sunday (0). Sunday (0)
            // would give -1, so it is replaced with Saturday (6).
            var day = (DayOfWeek)((int)ts.DayOfWeek - 1);
            if (ts.DayOfWeek == DayOfWeek.Sunday)
            {
                day = DayOfWeek.Saturday;
            }

            // The slot combines that day index with the period and converts both, against the
            // date, into the two period indices.
            var bellenoTimetableSlot = new SerializableGameTimetableSlot((int)day, period);
            _timelinePeriod = bellenoTimetableSlot.GetActualPeriodIndex(ts);
            _blockPeriod = bellenoTimetableSlot.GetOverlappingPeriodIndex(ts);
            _interactable = isBlock && _activity.AdjustableInteractable;
            _yearOffset = yearOffset;
            _isAValidRoomForEvent = isAValidRoomForEvent;
            // Only one of the empty and block roots is active. The warning starts hidden until
            // Update decides on it.
            _rootEmpty.gameObject.SetActive(!isBlock);
            _rootBlock.gameObject.SetActive(isBlock);
            _rootWarning.SetScale(Vector3.zero);
            if (!isBlock)
            {
                return;
            }

            // The previous icon operation is released before a new one replaces the handle.
            _iconBlockOperationHandle.Release();
            _iconBlockOperationHandle = _activity.Academic.Icon
                .TrySetIconNow(_iconBlock, "JobIcons/AcademicBlockIcons", null, true);
            // When the icon comes back missing or as a placeholder, the default academic icon is
            // swapped in once the load completes.
            if (_iconBlock.sprite == null || _iconBlock.sprite.name.EndsWith("Placeholder"))
            {
                _iconBlockOperationHandle.Handle.Completed +=
                    _ => _iconBlock.sprite = _iconBlock.sprite.FindAssetSprite("AcademicIcon_Default");
            }
        }

        // RVA: 0x13DEA00 Offset: 0x13DD400 VA: 0x1813DEA00
        private void OnSelected_Impl()
        {
            // The argument is the period of the block this cell was set to.
            OnSelected(_blockPeriod);
        }
    }
}
