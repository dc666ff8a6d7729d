namespace JALTETOR
{
    /// <summary>
    /// One interaction offered by a game item, while a character runs it: tagged for the
    /// interaction search, ended when the character releases it.
    /// </summary>
    public class InteractionInstance
    {
        public InteractionTag Tags;

        public bool IsDoorLinkInteraction;

        public void EndExecute(float time, bool success)
        {
        }

        public void Finish()
        {
        }
    }
}
