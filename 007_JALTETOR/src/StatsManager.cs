namespace JALTETOR
{
    /// <summary>
    /// The player's online stats: tracked once the player has signed in.
    /// </summary>
    public class StatsManager
    {
        public bool SignedIn { get; private set; }

        public void OnSignIn()
        {
            SignedIn = true;
        }
    }
}
