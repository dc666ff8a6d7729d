namespace JALTETOR
{
    /// <summary>
    /// How a scheduled job is ordered against the jobs scheduled before it.
    /// </summary>
    public enum ERunInOrder
    {
        NoDependency,
        AfterPrevious
    }
}
