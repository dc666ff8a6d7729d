using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The qualification a training item supplies.
    /// </summary>
    public static class TrainingSupply
    {
        /// <summary>
        /// False when the item supplies no qualification; no item carries one in this build.
        /// </summary>
        public static bool GetQualification(Entity item, out QualificationDefinition qualification)
        {
            qualification = null;
            return false;
        }
    }
}
