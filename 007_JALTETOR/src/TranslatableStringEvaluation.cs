namespace JALTETOR
{
    /// <summary>
    /// The result of translating a <see cref="TranslatableString"/>: the term and its translation.
    /// </summary>
    public readonly struct TranslatableStringEvaluation
    {
        public readonly string Term;
        public readonly string Translation;

        public TranslatableStringEvaluation(string term, string translation)
        {
            Term = term;
            Translation = translation;
        }
    }
}
