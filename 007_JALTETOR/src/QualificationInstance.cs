namespace JALTETOR
{
    /// <summary>
    /// A qualification a staff member has started or finished learning.
    /// </summary>
    public class QualificationInstance
    {
        public QualificationDefinition Def;

        /// <summary>
        /// True once the training is finished; false while it is still in progress.
        /// </summary>
        public bool Qualified;
    }
}
