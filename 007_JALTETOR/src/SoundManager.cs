namespace JALTETOR
{
    /// <summary>
    /// Plays UI sound events by name: the event is logged.
    /// </summary>
    public static class SoundManager
    {
        public const string out_campus_campus_financeExpand = "out_campus_campus_financeExpand";

        public const string out_campus_campus_financeCollapse = "out_campus_campus_financeCollapse";

        public static string LastPlayedSound { get; private set; }

        public static void PlaySound(string soundEvent)
        {
            LastPlayedSound = soundEvent;
            UnityEngine.Debug.Log("Sound: " + soundEvent);
        }
    }
}
