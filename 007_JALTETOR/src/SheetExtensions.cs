namespace JALTETOR
{
    /// <summary>
    /// The requirement sheet the training inspector fills: the qualification on it.
    /// </summary>
    public static class SheetExtensions
    {
        private static QualificationDefinition _qualification;

        /// <summary>
        /// The qualification on the sheet; null while the sheet is empty.
        /// </summary>
        public static QualificationDefinition GetQualification()
        {
            return _qualification;
        }
    }
}
