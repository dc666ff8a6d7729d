namespace JALTETOR
{
    /// <summary>
    /// What an amenity item does for a room; each role has its own cost.
    /// </summary>
    public enum AmenityRole
    {
        Temperature,
        Noise,
        Entertainment,
    }
}
