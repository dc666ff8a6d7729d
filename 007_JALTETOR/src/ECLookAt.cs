/*
 * Per-entity Unity ECS look-at state: a forced and a current target, tracked positions, timing
 * values, a look count and a blob asset reference to look history.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
	public struct ECLookAt : IComponentData
	{
		public Entity ForceTarget;

		public Entity CurrentTarget;

		public bool Active;

		public float Unlock;

		public float3 OriginalTransformPosition;

		public float3 FocalPosition;

		public float3 LookAtPos;

		public float TimeToUpdate;

		public int LookCount;

		public BlobAssetReference<LookAtHistoryBlob> History;
	}
}
