using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The game-side object of a placed item: what kind of item it is.
    /// </summary>
    public class GameItem : MonoBehaviour
    {
        public enum GameItemType
        {
            Artefact,
            Collectible,
        }

        public GameItemType Type;
    }
}
