using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// The items a student holds.
/// </summary>
public class StudentInventory
{
	public readonly List<GameItemInstance> Instances = new List<GameItemInstance>();
}
