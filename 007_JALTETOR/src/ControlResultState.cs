namespace JALTETOR
{
    /// <summary>
    /// The outcome a running task control reports; Unknown until it finishes.
    /// </summary>
    public enum ControlResultState
    {
        Unknown,
    }
}
