/*
 * Serializable settings for a camera-movement sub-goal, pairing one movement kind from the nested
 * enum with a float threshold and a localised description.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    [Serializable]
    public class SubGoal_CameraMovementDefinition : SubGoalDefinition
    {
        /// <summary>
        /// Each movement kind has a fixed integer value, and that integer is what gets serialized,
        /// so renumbering would remap saved data.
        /// </summary>
        public enum Type
        {
            Pan = 0,
            Rotate = 1,
            Zoom = 2,
            Pitch = 3,
        }

        public Type MovementType;

        public float Threshold;

        public LocalisedString Description;

        public override bool KeepRunningIfComplete => default(bool);

        public override ISubGoal CreateSubGoal()
        {
            return null;
        }
    }
}
