namespace JALTETOR
{
    /// <summary>
    /// A character's hold on interactions: whether it has a valid reservation, and whether it skips
    /// the queue for it.
    /// </summary>
    public class InteractionController
    {
        /// <summary>
        /// The state of a character's interaction, as saved with the character.
        /// </summary>
        public enum EState
        {
        }

        public bool IgnoreQueue;

        /// <summary>
        /// The character this controller belongs to.
        /// </summary>
        public CharacterInstance Owner { get; }

        public InteractionController(CharacterInstance owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// The interactable a character holds a place at.
        /// </summary>
        public class Reservation
        {
            public GameItemInstance AssignedInteractable;
        }

        public Reservation reservation { get; private set; }

        public bool HasValidReservation { get; private set; }

        public void Release()
        {
            reservation = null;
            HasValidReservation = false;
            IgnoreQueue = false;
        }
    }
}
