/*
 * Fills the timetable tooltip for one cell: a year label, flags for a missing room or teacher, and
 * a location row with an icon and localised room text. For a campus event, the icon comes from the
 * event's academic and the text uses the event label. Otherwise the subject's icon and a class
 * label are used, and the label switches to an invalid-room variant when the room is not valid for
 * the event. Icon loads share one handle, which is released before each new load and when the
 * tooltip closes.
 */
using TMPro;
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class TimetableMenu_Tooltip : TooltipAnimated
    {
        // Fields
        [SerializeField] private TMP_Text _textYear; // 0x50
        [SerializeField] private Transform _rootMissingItem; // 0x58
        [SerializeField] private Transform _rootMissingRoom; // 0x60
        [SerializeField] private Transform _rootBrokenRoom; // 0x68
        [SerializeField] private Transform _rootMissingTeacher; // 0x70
        [SerializeField] private Transform _rootLocation; // 0x78
        [SerializeField] private Transform _rootYear; // 0x80
        [SerializeField] private Image _iconRoom; // 0x88
        [SerializeField] private TMP_Text _textRoom; // 0x90
        private SpriteAsyncOperationHandle _iconRoomOperationHandle; // 0x98

        // RVA: 0x13DEB50 Offset: 0x13DD550 VA: 0x1813DEB50
        // ReSharper disable once InconsistentNaming
        public void Set(AcademicActivityInstance activity, CampusEventInstance campusEvent, int yearOffset,
            bool isAValidRoomForEvent)
        {
            // Offset 0 reads as this year and -1 as last year. Any other value uses the ahead
            // label with the offset as its argument, so 2 gives YearXAhead with 2.
            _textYear.SetLocalisedText(yearOffset == 0
                ? "Timetable/Label/ThisYear"
                : yearOffset == -1
                    ? "Timetable/Label/LastYear"
                    : "Timetable/Label/YearXAhead", yearOffset);

            var isActivity = activity != null;
            // The year row is hidden only for the current year.
            _rootYear.SetActive(yearOffset != 0);
            // This method always hides the missing-item and broken-room rows.
            _rootMissingItem.SetActive(false);
            _rootMissingRoom.SetActive(isActivity && activity.RoomEntity == null);
            _rootBrokenRoom.SetActive(false);
            _rootMissingTeacher.SetActive(isActivity && activity.Teacher == null);

            // With no activity there is no location to show, even when an event was given.
            if (!isActivity)
            {
                _rootLocation.SetActive(false);
                return;
            }

            _rootLocation.SetActive(true);
            // The previous icon load is released before the handle is replaced.
            _iconRoomOperationHandle.Release();
            if (campusEvent != null)
            {
                _iconRoomOperationHandle = campusEvent.Academic.Icon.TrySetIconLater(_iconRoom,
                    "JobIcons/AcademicTooltipIcons", null, true);
                // A missing or placeholder sprite is replaced by the default academic icon once
                // the load completes.
                if (_iconRoom.sprite == null || _iconRoom.sprite.name.EndsWith("Placeholder"))
                {
                    _iconRoomOperationHandle.Handle.Completed +=
                        _ => _iconRoom.sprite = _iconRoom.sprite.FindAssetSprite("AcademicIcon_Default");
                }

                // The room description is null when the activity has no room entity.
                _textRoom.SetLocalisedText("Timetable/Label/Event", activity.RoomEntity?.Description);
                return;
            }

            _iconRoomOperationHandle = activity.Subject.Academic.Icon.TrySetIconLater(_iconRoom,
                "JobIcons/AcademicTooltipIcons", null, true);
            if (_iconRoom.sprite == null || _iconRoom.sprite.name.EndsWith("Placeholder"))
            {
                _iconRoomOperationHandle.Handle.Completed +=
                    _ => _iconRoom.sprite = _iconRoom.sprite.FindAssetSprite("AcademicIcon_Default");
            }

            // A valid room gives the key Timetable/Label/Class, and an invalid one gives
            // Timetable/Label/InvalidEventRoom_Class.
            var roomKeyword = isAValidRoomForEvent ? "" : "InvalidEventRoom_";
            _textRoom.SetLocalisedText($"Timetable/Label/{roomKeyword}Class", activity.RoomEntity?.Description,
                activity.PrefixedSubject);
        }

        // RVA: 0x12E0390 Offset: 0x12DED90 VA: 0x1812E0390
        public override void Close()
        {
            // The sprite is cleared and the load released before the base close runs.
            _iconRoom.sprite = null;
            _iconRoomOperationHandle.Release();
            base.Close();
        }
    }
}
