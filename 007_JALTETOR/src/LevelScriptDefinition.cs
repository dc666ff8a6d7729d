using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// A script asset that a level runs (LevelConfig.Scripts, sandbox configs); released through
    /// OnUnloaded when the level's assets are unloaded.
    /// </summary>
    public class LevelScriptDefinition : ScriptableObjectWithID
    {
        public virtual void OnUnloaded()
        {
        }
    }
}
