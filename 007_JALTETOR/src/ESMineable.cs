/*
 * Counts down each ECMineable timer every frame before the begin-simulation command buffer system
 * runs. Timers that expire or come within ten seconds of expiring are gathered into per-frame
 * lists.
 */
using BELLENO.Core;
using BELLENO.Game;
using Unity.Collections;
using Unity.Entities;

namespace JALTETOR
{
	[UpdateBefore(typeof(BeginSimulationEntityCommandBufferSystem))]
	public class ESMineable : SystemBase, ISystemPauseWithGame
	{
		protected override void OnUpdate()
		{
			float time = (float)base.Time.ElapsedTime;
			float deltaTime = base.Time.DeltaTime;
			NativeList<Entity> timedOut = new NativeList<Entity>(Allocator.Persistent);
			NativeList<Entity> timedOutWarning = new NativeList<Entity>(Allocator.Persistent);
			Entities.ForEach((Entity entity, ref ECMineable mineable) =>
			{
				// Timers at or below zero are skipped, so an expired timer is not reduced again.
				if (mineable.timeOut > 0f)
				{
					mineable.timeOut -= deltaTime;
					mineable.explosionStartTime = time;
					// For example, a timeOut of 0.01 with a deltaTime of 0.016 becomes -0.006,
					// which stamps finishTime and adds the entity to timedOut. At a timeOut of 8
					// the entity joins timedOutWarning instead.
					if (mineable.timeOut <= 0f)
					{
						mineable.finishTime = time;
						timedOut.Add(in entity);
					}
					else if (mineable.timeOut <= 10f)
					{
						timedOutWarning.Add(in entity);
					}
				}
			}).Schedule();
			// Disposal is chained to Dependency so the lists stay alive until the scheduled job
			// finishes.
			timedOut.Dispose(Dependency);
			timedOutWarning.Dispose(Dependency);
		}
	}
}
