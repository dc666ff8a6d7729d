namespace JALTETOR
{
    /// <summary>
    /// The dictionaries of localisation terms, each the first part of its terms' keys.
    /// </summary>
    public enum LocDictionary
    {
        Marketing
    }
}
