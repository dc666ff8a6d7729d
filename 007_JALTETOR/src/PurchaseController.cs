namespace JALTETOR
{
    /// <summary>
    /// Offers a level for sale. This build has no store, so nothing can be bought.
    /// </summary>
    public class PurchaseController
    {
        public bool CanPurchase => false;
    }
}
