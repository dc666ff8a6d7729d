namespace JALTETOR
{
    /// <summary>
    /// A character's hold on interactions: whether it has a valid reservation, and whether it skips
    /// the queue for it.
    /// </summary>
    public class InteractionController
    {
        public bool IgnoreQueue;

        public bool HasValidReservation { get; private set; }

        public void Release()
        {
            HasValidReservation = false;
            IgnoreQueue = false;
        }
    }
}
