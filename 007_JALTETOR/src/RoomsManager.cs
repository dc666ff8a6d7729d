namespace JALTETOR
{
    /// <summary>
    /// Holds the three known lighting environments (gameplay, main menu, character selection) that characters compare
    /// their lighting against; whoever loads each environment sets it here.
    /// </summary>
    public static class RoomsManager
    {
        public static LightingEnvironmentConfig BellenoGameplay { get; set; }

        public static LightingEnvironmentConfig MainMenu { get; set; }

        public static LightingEnvironmentConfig CharacterSelection { get; set; }
    }
}
