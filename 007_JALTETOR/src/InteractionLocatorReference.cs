namespace JALTETOR
{
    /// <summary>
    /// A saved reference to an interaction locator on another item's definition: the definition's
    /// ID, and the item that the locator was paired from when the save was restored.
    /// </summary>
    public class InteractionLocatorReference
    {
        public long RestorationID;

        public GameItemInstance PairedFromSavedItem;
    }
}
