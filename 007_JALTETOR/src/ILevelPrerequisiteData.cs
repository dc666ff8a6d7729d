namespace JALTETOR
{
    /// <summary>
    /// A condition checked against the metagame before a level is available.
    /// </summary>
    public interface ILevelPrerequisiteData
    {
        bool IsSatisfied(Metagame metagame);
    }
}
