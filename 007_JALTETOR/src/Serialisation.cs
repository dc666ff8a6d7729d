namespace JALTETOR
{
    /// <summary>
    /// The conversion steps between saved JSON objects and the game's serialised types. The
    /// preferences are written by JsonConvert as they stand, so the steps hand the object on.
    /// </summary>
    public static class Serialisation
    {
        public static Preferences FromJson_Preferences(object json)
        {
            return (Preferences)json;
        }

        public static object ToJson_Preferences(Preferences preferences)
        {
            return preferences;
        }
    }
}
