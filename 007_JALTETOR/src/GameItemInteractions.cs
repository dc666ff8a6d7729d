using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The interactions component of a game item's model; destroyed with the item.
    /// </summary>
    public class GameItemInteractions : MonoBehaviour
    {
        public bool IsNull => this == null;

        /// <summary>
        /// The saved state of the item's interactions.
        /// </summary>
        public SaveData ItemInteractionsSave = new SaveData();

        [System.Serializable]
        public class SaveData
        {
            public List<ItemInteractionsData> ItemInteractionsData = new List<ItemInteractionsData>();
        }

        public void Destroy()
        {
            Object.Destroy(this);
        }
    }
}
