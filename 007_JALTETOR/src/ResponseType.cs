namespace JALTETOR
{
    /// <summary>
    /// The answer a confirm/cancel popup hands back, by button index.
    /// </summary>
    public enum ResponseType
    {
        Confirm,
        Cancel,
    }
}
