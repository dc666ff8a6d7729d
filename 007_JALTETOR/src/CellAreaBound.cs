namespace JALTETOR
{
    /// <summary>
    /// Why a cell of a room being built is invalid; the build menu lists one message per reason.
    /// </summary>
    public enum CellAreaBound
    {
        RoomSize,
        RequiredItems,
        PostReachable,
        ExternalRoom,
        ExternalBuilding,
        AreasUnreachable,
        AreaUReachableRoom,
        AreaUnreachableBuilding,
    }
}
