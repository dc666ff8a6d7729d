/*
 * A game item found invalid, with the reason text and whether it is only indirectly invalid.
 */
#nullable enable


namespace JALTETOR
{
    public class InvalidItemData
    {
        public GameItemInstance _item;
        public string _reason;
        public bool _indirectlyInvalid;
    }
}
