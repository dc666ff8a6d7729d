/*
 * Holds inspector-assigned references to one timeline month's rect, its label text and its period
 * elements.
 */
using TMPro;
using UnityEngine;

namespace JALTETOR
{
    public class CampusEventMenu_TimelineMonth : MonoBehaviour
    {
        public RectTransform RectTransform;
        public TMP_Text TextMonth;
        public TimelinePeriodUI[] Periods;
    }
}
