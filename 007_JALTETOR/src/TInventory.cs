namespace JALTETOR
{
    /// <summary>
    /// Packs inventory item flags into the int of an item record.
    /// </summary>
    public static class TInventory
    {
        public static int GetItemFlags(MInventory.ItemFlags flag)
        {
            return 1 << (int)flag;
        }

        public static bool HasFlag(int itemFlags, MInventory.ItemFlags flag)
        {
            return (itemFlags & GetItemFlags(flag)) != 0;
        }
    }
}
