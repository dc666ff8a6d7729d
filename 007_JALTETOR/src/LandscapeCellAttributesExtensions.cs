namespace JALTETOR
{
    /// <summary>
    /// The bytes of a cell's attribute flags: Attribute0 holds bits 0-7, Attribute1 bits 8-15 and
    /// Attribute2 bits 16-23.
    /// </summary>
    public static class LandscapeCellAttributesExtensions
    {
        extension(LandscapeCellAttributeMap.Attributes attributes)
        {
            public int Attribute0 => (int)attributes & 0xFF;

            public int Attribute1 => ((int)attributes >> 8) & 0xFF;

            public int Attribute2 => ((int)attributes >> 16) & 0xFF;
        }
    }
}
