/*
 * Groups room-related button references in a serializable class so a Unity component can show and
 * assign them inline. The public fields are set in the editor. The three navigation-group
 * properties each return null on every call.
 */
using System;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Unity serializes a plain class only when it has this attribute; without it the fields would
    /// not show in the inspector.
    /// </summary>
    [Serializable]
    public class RoomButtonGroup
    {
        /// <summary>
        /// The getter returns null every time, so callers must check for null before enumerating.
        /// </summary>
        public UINavigationFocus[] OpenCloseGroup
        {
            get
            {
                return null;
            }
        }

        public UINavigationFocus[] ContextualGroup
        {
            get
            {
                return null;
            }
        }

        public UINavigationFocus[] UngroupedButtons
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The type is fully qualified because BELLENO.Game is not imported here.
        /// </summary>
        public BELLENO.Game.PlatformActionImage ButtonsPrompt;

        public Transform Root;

        public UIButton ButtonEvents;

        public UIButton ButtonResearchStart;

        public UIButton ButtonResearchEnd;

        public UIButton ButtonMarketingStart;

        public UIButton ButtonMarketingEnd;

        public UIButton ButtonTimetableContextual;

        public UIButton ButtonItems;

        public UIButton ButtonRenovate;

        public UIButton ButtonTemplates;

        public UIButton ButtonPickUp;

        public UIButton ButtonSell;

        public UIButton ButtonCopy;

        public UIButton ButtonCustomise;

        public UIButton ButtonOpenRoom;

        public UIButton ButtonCloseRoom;

        public UIButton ButtonTimetable;

        public UIButton ButtonTraining;
    }
}
