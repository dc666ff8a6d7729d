namespace JALTETOR;

/// <summary>
/// The saved state of one sub goal of an objective: which definition it came from and how far it got.
/// </summary>
public struct SubGoalSaveData : ISubGoalSaveData
{
	public int DefinitionId;
	public sbyte Status;
}
