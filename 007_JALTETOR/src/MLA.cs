namespace JALTETOR
{
    /// <summary>
    /// Rendering layer names; a character gets the additional layer that matches the lighting it stands in.
    /// </summary>
    public static class MLA
    {
        public enum ERendererLayer
        {
            RoomStartingPointsCharacters = 1,
            MainMenuCharacters = 2,
            CharacterSelectionCharacters = 3
        }
    }
}
