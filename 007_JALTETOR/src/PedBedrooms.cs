namespace JALTETOR
{
    /// <summary>
    /// Steps the inspector's selection through the selectable items.
    /// </summary>
    public class PedBedrooms
    {
        /// <summary>
        /// One instance is shared for the whole process and created with the class.
        /// </summary>
        public static PedBedrooms Instance { get; } = new PedBedrooms();

        public void SelectPreviousItem(bool allowSelectPreviousItem, bool allowInputLockChange, bool allowSplineTarget)
        {
        }

        public void SelectNextItem(bool allowSelectPreviousItem, bool allowInputLockChange, bool allowSplineTarget)
        {
        }

        public void SelectCurrentItem(bool allowInputLockChange)
        {
        }
    }
}
