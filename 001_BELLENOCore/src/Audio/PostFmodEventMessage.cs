namespace BELLENO.Core.Audio
{
    /// <summary>
    /// A request to post an FMOD event by its path; Broadcast sends it to the FMOD runtime, which
    /// plays the event once.
    /// </summary>
    public class PostFmodEventMessage
    {
        public string EventName { get; }

        public PostFmodEventMessage(string eventName)
        {
            EventName = eventName;
        }

        public void Broadcast()
        {
            FMODUnity.RuntimeManager.PlayOneShot(EventName);
        }
    }
}
