namespace JALTETOR
{
    /// <summary>
    /// An amount kept as a whole number (money, attendance counts).
    /// </summary>
    public struct RawAmount
    {
        public int RawValue;

        public RawAmount(int rawValue)
        {
            RawValue = rawValue;
        }
    }
}
