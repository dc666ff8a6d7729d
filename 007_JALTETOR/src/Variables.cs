using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Marks an entity that holds graph variables of its own (see GraphVariables).
	/// </summary>
	public struct Variables : IComponentData
	{
	}
}
