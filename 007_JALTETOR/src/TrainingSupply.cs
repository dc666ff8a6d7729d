using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The qualification a training item supplies.
    /// </summary>
    public static class TrainingSupply
    {
        /// <summary>
        /// The qualification the item supplies: none, so false.
        /// </summary>
        public static bool GetQualification(Entity item, out QualificationDefinition qualification)
        {
            qualification = null;
            return false;
        }
    }
}
