namespace JALTETOR;

/// <summary>
/// Save data of a sub goal that keeps nothing in the save.
/// </summary>
public struct EmptySubGoalSaveData : ISubGoalSaveData
{
}
