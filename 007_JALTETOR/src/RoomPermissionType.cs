namespace JALTETOR
{
    /// <summary>
    /// The kinds of room permission; File permissions are locked while the room is inspected.
    /// </summary>
    public enum RoomPermissionType
    {
        None,
        File
    }
}
