using UnityEngine.Events;

namespace JALTETOR
{
    /// <summary>
    /// The level logic data; tells listeners the result of each validation of it.
    /// </summary>
    public class LevelLogicAsset
    {
        public UnityEvent<LevelValidator> onLevelLogicValidationResult = new UnityEvent<LevelValidator>();
    }
}
