namespace JALTETOR
{
    /// <summary> Whether the loaded level is the player's apartment (1) rather than a campus (0). </summary>
    public static class PlayerApartment
    {
        public static int isThisAnApartment;
    }
}
