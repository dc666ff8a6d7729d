namespace JALTETOR
{
    /// <summary>
    /// The office lobby (foyer) room, where new staff are placed.
    /// </summary>
    public class OfficeLobbyFoyerRoom : RoomInstance
    {
    }
}
