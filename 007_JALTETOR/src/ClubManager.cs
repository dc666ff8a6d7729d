namespace JALTETOR
{
    /// <summary>
    /// The campus clubs and their members.
    /// </summary>
    public class ClubManager
    {
        public static ClubManager Instance { get; private set; }

        public static ClubManager instance => Instance;
    }
}
