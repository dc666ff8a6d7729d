namespace JALTETOR
{
    /// <summary>
    /// The app's state while the front end is shown.
    /// </summary>
    public class FrontEndState : IBootState_FullLoad
    {
        /// <summary>
        /// True while the DLC loading animation plays.
        /// </summary>
        public bool IsDLCAnimPlaying { get; private set; }

        public void PlayDLCAnim()
        {
            IsDLCAnimPlaying = true;
        }
    }
}
