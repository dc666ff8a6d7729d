namespace JALTETOR
{
    /// <summary> Whether a flammable item is burning. </summary>
    public enum FlammableState
    {
        None,
        Fire,
    }
}
