namespace JALTETOR
{
    /// <summary>
    /// The kind of staff work a qualification is for.
    /// </summary>
    public enum QualificationSkillClass
    {
        Teacher,
        Assistant,
        Janitor,
        Misc
    }
}
