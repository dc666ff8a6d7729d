/*
 * Base timeline UI element that is navigation-focusable and comparable to other elements.
 */
using System;
using I2.Loc;
using TMPro;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class TimelineElementUI : UINavigationFocus, IComparable<TimelineElementUI>
    {
        /// <summary>
        /// Returns 0 for every argument, so any two elements compare as equal.
        /// </summary>
        public int CompareTo(TimelineElementUI other)
        {
            int compareValue = default;
            return compareValue;
        }
    }
}
