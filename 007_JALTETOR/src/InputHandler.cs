namespace JALTETOR
{
    /// <summary>
    /// Reads the rotation input of the right trigger.
    /// </summary>
    public static class InputHandler
    {
        /// <summary>
        /// Degrees turned since the right trigger went down.
        /// </summary>
        public static float RotationDegreesSinceRightTriggerDown;

        public static float GetRotationDegreesSinceRightTriggerDown() => RotationDegreesSinceRightTriggerDown;
    }
}
