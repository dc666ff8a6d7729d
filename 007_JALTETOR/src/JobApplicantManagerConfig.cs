using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// Settings asset of the job applicant manager for a level (LevelConfig, sandbox configs);
    /// released through OnUnloaded when the level's assets are unloaded.
    /// </summary>
    public class JobApplicantManagerConfig : ScriptableObjectWithID
    {
        public virtual void OnUnloaded()
        {
        }
    }
}
