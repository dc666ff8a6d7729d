using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The terrain model of a floor area: the clutter and rocks on it and its navigation area.
    /// </summary>
    public class FloorAreaModel : MonoBehaviour
    {
        public readonly HashSet<GameItemInstance> Clutter = new HashSet<GameItemInstance>();

        public readonly HashSet<GameItemInstance> Rocks = new HashSet<GameItemInstance>();

        /// <summary>
        /// Set when the navigation area must be regenerated without the blockers of the items on it.
        /// </summary>
        public bool NavAreaRegenerationRequested { get; private set; }

        public void ForceNavAreaRegenerationWithNoBlockers() => NavAreaRegenerationRequested = true;

        public void DestroyClutter(GameItemInstance item) => Clutter.Remove(item);

        public void DestroyRock(GameItemInstance item) => Rocks.Remove(item);
    }
}
