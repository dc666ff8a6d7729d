/*
 * Serializable settings for a room-building sub-goal: a localised description, an include-existing
 * flag, a list of room definitions, a prestige level and a fixed required count.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    [Serializable]
    public class SubGoal_BuildRoomDefinition : SubGoalDefinition
    {
        public LocalisedString Description;

        public bool IncludeExisting;

        public List<RoomLiteDefinition> Rooms;

        public int PrestigeLevel;

        public int RequiredCount => 0;

        public override bool KeepRunningIfComplete => default(bool);

        public override ISubGoal CreateSubGoal()
        {
            return null;
        }
    }
}
