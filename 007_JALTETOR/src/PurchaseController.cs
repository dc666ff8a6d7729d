namespace JALTETOR
{
    /// <summary>
    /// Offers a level for sale; nothing can be bought.
    /// </summary>
    public class PurchaseController
    {
        public bool CanPurchase => false;
    }
}
