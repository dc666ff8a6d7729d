namespace JALTETOR
{
    public partial struct InteractionSearchBlittable
    {
        // What the search matches, and the sites it searches from (see GooseToSearchInteractionBurst.CreateSearch).
        public SearchProperty Property;
        public GooseToSearchInteractionBurst.SearchSites Sites;

        // The locator type a found room must offer; 0 takes any.
        public int LocatorTypeRequired;

        // How many pending locators a search caches before it stops; negative for no limit.
        public int MemorizedLocatorWanted;
    }
}
