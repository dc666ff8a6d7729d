namespace JALTETOR
{
    /// <summary>
    /// The kinds of academic activity a room runs.
    /// </summary>
    public enum AcademicActivityType
    {
        Lesson,
    }
}
