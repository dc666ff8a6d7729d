namespace JALTETOR
{
    /// <summary>
    /// A localisation term that is translated when evaluated.
    /// </summary>
    public readonly struct TranslatableString
    {
        public readonly string Term;

        public TranslatableString(string term) => Term = term;

        public static explicit operator TranslatableString(string term) => new TranslatableString(term);

        /// <summary> Translates the term into the current language; the translation is null when the term has none. </summary>
        public TranslatableStringEvaluation Evaluate(out TranslatableStringEvaluation evaluation)
        {
            string translation = null;
            if (!string.IsNullOrEmpty(Term))
                I2.Loc.LocalizationManager.TryGetTranslation(Term, out translation);
            evaluation = new TranslatableStringEvaluation(Term, translation);
            return evaluation;
        }
    }
}
