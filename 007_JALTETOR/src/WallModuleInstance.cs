namespace JALTETOR
{
    /// <summary>
    /// A wall module a modular wall piece is fitted into.
    /// </summary>
    public class WallModuleInstance : DoorRoomInstance
    {
        public GameItemInstance ContainerItem;

        public GameItemInstance GetContainerItem() => ContainerItem;
    }
}
