using Unity.Entities;

namespace JALTETOR
{
	/// <summary> Marks a use effect that waits before it applies. </summary>
	public struct ECPUseEffectDelayedState : IComponentData
	{
	}
}
