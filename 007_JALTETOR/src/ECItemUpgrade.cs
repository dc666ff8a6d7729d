/*
 * ECS component holding an upgrade's progress value and a job instance ID.
 */
using System;
using Unity.Entities;

namespace JALTETOR
{
	public struct ECItemUpgrade : IComponentData
	{
		public float Progress;

		public int JobInstanceID;
	}
}
