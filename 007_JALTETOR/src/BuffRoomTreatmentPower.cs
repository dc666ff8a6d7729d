/*
 * A Buff subtype that keeps a list of room modifiers and the number of rooms it last applied to.
 */
using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public class BuffRoomTreatmentPower : Buff
    {
        private List<RoomModifier> _roomModifiers;
        /// <summary>
        /// Starts at -1, which no real room count can equal, so even zero rooms reads as a change.
        /// </summary>
        private int                _lastNumRoomsAppliedTo = -1;
    }
}
