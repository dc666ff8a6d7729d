using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The level-select menu of the metagame map.
    /// </summary>
    public class MetagameLevelSelect : MenuBase
    {
    }
}
