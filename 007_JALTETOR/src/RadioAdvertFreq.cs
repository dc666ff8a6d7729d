namespace JALTETOR
{
    /// <summary>
    /// How often the radio plays adverts between shows; the values index the radio config's
    /// AdvertFrequencies, in declaration order.
    /// </summary>
    public enum RadioAdvertFreq
    {
        None,
        Low,
        Medium,
        High
    }
}
