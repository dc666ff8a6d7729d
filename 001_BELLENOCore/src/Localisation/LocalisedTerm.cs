namespace BELLENO.Core.Localisation
{
    /// <summary>
    /// A term as the localisation tables list it: its key, reference, description and category.
    /// </summary>
    public struct LocalisedTerm
    {
        public string Term;
        public string Reference;
        public string Description;
        public string Category;
        public bool IsTerm;
    }
}
