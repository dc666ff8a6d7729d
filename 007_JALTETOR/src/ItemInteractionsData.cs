using System;

namespace JALTETOR
{
    /// <summary>
    /// The saved state of one of an item's interactions: the floor area it belongs to.
    /// </summary>
    [Serializable]
    public class ItemInteractionsData
    {
        public FloorAreaLink FloorAreaReference = new FloorAreaLink();

        [Serializable]
        public class FloorAreaLink
        {
            public FloorAreaInstance Reference;
        }
    }
}
