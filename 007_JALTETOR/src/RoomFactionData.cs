namespace JALTETOR
{
    /// <summary>
    /// A room's faction data: the haunting amount a haunted room's level is measured against.
    /// </summary>
    public class RoomFactionData
    {
        public float HauntingAmount;
    }
}
