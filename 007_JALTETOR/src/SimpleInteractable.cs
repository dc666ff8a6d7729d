namespace JALTETOR
{
    /// <summary>
    /// Whether the scene's interactable objects take the player's input; the loading screen turns
    /// it off while a saved game loads.
    /// </summary>
    public static class SimpleInteractable
    {
        public static bool isAllowingInput = true;
    }
}
