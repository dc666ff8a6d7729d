using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The player's controlled character, which the camera tracks outside the overview map.
    /// </summary>
    public class HeroController : SingletonMonoBehaviour<HeroController>
    {
        [SerializeField] private MonoBehaviour _baseController;

        /// <summary> The component that drives the character (its transform is the one tracked). </summary>
        public MonoBehaviour BaseControllerInterface => _baseController;
    }
}
