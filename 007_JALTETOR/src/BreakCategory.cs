namespace JALTETOR
{
    /// <summary>
    /// The kinds of break a student takes between activities.
    /// </summary>
    public enum BreakCategory
    {
        Activity,
        Relax,
        Sleep,
        Social,
    }
}
