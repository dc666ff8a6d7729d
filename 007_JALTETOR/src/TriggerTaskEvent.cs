using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Marks a graph whose task events have been triggered this frame.
	/// </summary>
	public struct TriggerTaskEvent : IComponentData
	{
	}
}
