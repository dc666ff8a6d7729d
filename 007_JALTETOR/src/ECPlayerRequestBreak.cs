/*
 * ECS component recording when the player requested a break.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECPlayerRequestBreak : IComponentData
	{
		public float TimeRequested;
	}
}
