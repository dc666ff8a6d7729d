namespace JALTETOR
{
    /// <summary>
    /// The running scene: its clock and the rooms characters stand in.
    /// </summary>
    public static class Scene
    {
        /// <summary>
        /// Seconds since the scene's clock started, now and at the previous frame.
        /// </summary>
        public static float Time => UnityEngine.Time.time;
        public static float PreviousTime => UnityEngine.Time.time - UnityEngine.Time.deltaTime;

        /// <summary>
        /// Takes the character out of the room it stands in.
        /// </summary>
        public static void ExitRoom(RoomInstance room, CharacterInstance character)
        {
            if (character.RoomIn == room)
                character.RoomIn = null;
        }
    }
}
