namespace JALTETOR
{
    /// <summary>
    /// A saved room layout that can be built again.
    /// </summary>
    public class RoomTemplate
    {
        public enum CachedState
        {
            Invalid,
            UsingTemplate,
        }

        public CachedState State { get; private set; }

        /// <summary>
        /// The template's saved data, as its menus show it.
        /// </summary>
        public TemplateData Data { get; set; } = new TemplateData();

        public class TemplateData
        {
            public string Name;
        }

        public void SetCachedState(CachedState state)
        {
            State = state;
        }

        /// <summary>
        /// The room the template is built into, its root item and the items built from it.
        /// </summary>
        public RoomInstance Parent { get; set; }

        public GameItemInstance RootItem { get; set; }

        public readonly System.Collections.Generic.List<GameItemInstance> Children = new System.Collections.Generic.List<GameItemInstance>();

        public RoomInstance GetParent() => Parent;

        public GameItemInstance GetRootItem() => RootItem;

        public GameItemInstance GetParentRootItem() => Parent is DoorRoomInstance door && door.RoomTemplate != null ? door.RoomTemplate.RootItem : RootItem;

        public void AddChild(GameItemInstance child, bool setParent)
        {
            Children.Add(child);
            if (setParent)
                child.RoomTemplate = this;
        }
    }
}
