/*
 * Each presentation frame, moves the Unity Transform of each ECFollow entity to the position from
 * ECTransform.get_updateposition, unless it has no destination or game object, or that game object
 * syncs its own position.
 */
using Unity.Entities;
using Unity.Mathematics;
using Unity.Profiling;
using UnityEngine;

namespace JALTETOR
{
	[UpdateInGroup(typeof(PresentationSystemGroup))]
	[UpdateBefore(typeof(ESSyncFollow))]
	public partial class ESSyncFollow : SystemBase
	{
		private ComponentDataFromEntity<ECTransform> _cfeTransform;
		private EntityQuery _followQuery;
		private ProfilerMarker _syncMarker;

		
		protected override void OnCreate()
		{
			base.OnCreate();
		}

		protected override void OnUpdate()
		{
			// The lookup is fetched again on every update rather than kept from a previous frame.
			this._cfeTransform = GetComponentDataFromEntity<ECTransform>(true);
			ComponentDataFromEntity<ECTransform> transforms = this._cfeTransform;
			// Runs on the main thread without Burst, as the query includes the managed Transform
			// class.
			Entities
				.WithoutBurst()
				.WithReadOnly(transforms)
				.WithStoreEntityQueryInField(ref this._followQuery)
				.ForEach((Entity entity, Transform transform, in ECFollow follow) =>
				{
					if (!follow.Destination.Does || !follow.Destination.GameObject.Does || follow.Destination.GameObject.SyncPos)
					{
						return;
					}
					transform.position = ECTransform.get_updateposition(entity, transforms);
				}).Run();
		}
	}
}
