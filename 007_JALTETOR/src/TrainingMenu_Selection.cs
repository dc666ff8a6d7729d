namespace JALTETOR
{
    /// <summary>
    /// The training menu opened from a room: training is checked against that room.
    /// </summary>
    public class TrainingMenu_Selection : TrainingMenu
    {
        /// <summary>
        /// The room the menu was opened from.
        /// </summary>
        public RoomInstance Room;
    }
}
