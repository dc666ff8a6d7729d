using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The scene's game controls: the scripts that take the player's input in play, the scene's
    /// terrain, and the item operations the level editor asks for.
    /// </summary>
    public class GameControl : MonoBehaviour
    {
        public static GameControl control;

        public MechanicalBallControlScript mechanicalBallControlScript;
        public CursorModeManager cursorModeManager;
        public UtilityItemPanel utilityItemPanel;
        public Terrain Terrain;

        private void Awake()
        {
            control = this;
        }

        /// <summary>
        /// Places a copy of each item where the item stands, on the same floor area.
        /// </summary>
        public void DuplicateItemsFromList(List<GameItemInstance> items)
        {
            foreach (GameItemInstance item in items)
            {
                if (item?.FloorArea != null && item.Definition != null)
                    item.FloorArea.AddToParentSlot(item.Definition, false, false, item.Position, 0f, ESpawnSpace.World, out _, out _, 0, true);
            }
        }

        public void DestroyItem(GameItemInstance item)
        {
            item?.Destroy();
        }
    }
}
