using System.Collections;

namespace JALTETOR
{
    /// <summary>
    /// Holds the level logic of the running mode: loads it and cleans it up when a level unloads.
    /// </summary>
    public class LevelLogicSystem : BELLENO.Core.IGameSystem
    {
        public LevelLogicAsset Asset { get; } = new LevelLogicAsset();

        public bool Loaded { get; private set; }

        public IEnumerator Load()
        {
            Loaded = true;
            yield break;
        }

        public void OnLevelUnloadCleanup() => Loaded = false;

        public void Destroy() => Asset.onLevelLogicValidationResult.RemoveAllListeners();
    }
}
