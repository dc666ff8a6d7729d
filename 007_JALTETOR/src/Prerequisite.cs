using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Checks over sets of prerequisites.
    /// </summary>
    public static class Prerequisite
    {
        /// <summary>
        /// True when every prerequisite's conditions hold; no prerequisites are always met.
        /// </summary>
        public static bool DoesMeetRequirements(IPrerequisite[] prerequisites, Entity entity = default)
        {
            if (prerequisites == null)
                return true;
            foreach (IPrerequisite prerequisite in prerequisites)
            {
                if (prerequisite != null && !prerequisite.CheckConditions(entity))
                    return false;
            }
            return true;
        }
    }
}
