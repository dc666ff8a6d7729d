namespace JALTETOR
{
    /// <summary>
    /// The gameplay scene's main menus.
    /// </summary>
    public class GameplayMain
    {
        public static GameplayMain Instance { get; } = new GameplayMain();

        public ItemViewMenu m_itemViewMenu = ItemViewMenu.Instance;
    }
}
