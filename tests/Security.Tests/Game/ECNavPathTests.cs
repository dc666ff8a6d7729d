using JALTETOR;
using Unity.Mathematics;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// An agent that arrives turns to its end rotation for TimeToRotate before it has reached its target,
	/// and one that the crowd does not block keeps its configured avoidance, which a sync while ghosting keeps too.
	/// </summary>
	public class ECNavPathTests
	{
		[Fact]
		public void TheArrivalRotationTakesTimeToRotate()
		{
			var path = new ECNavPath { IsPathReady = true, CachedIsOnNavMesh = true, NavMeshAgent_stoppingDistance = 0.1f, TimeToRotate = 1.0f };

			path.Update(10.0f, 0.5f, 0.5f, float3.zero);
			path.Update(10.5f, 0.5f, 0.5f, float3.zero);
			Assert.False(path.ReachedTarget);

			path.Update(11.5f, 1.0f, 1.0f, float3.zero);
			Assert.True(path.ReachedTarget);
		}

		[Fact]
		public void AnAgentNotBlockedByTheCrowdKeepsItsAvoidance()
		{
			var highQuality = (UnityEngine.AI.ObstacleAvoidanceType)4;
			var path = new ECNavPath { IsPathReady = true, CachedIsOnNavMesh = true, NavMeshAgent_enabled = true, AvoidanceType = highQuality, NavMeshAgent_obstacleAvoidanceType = highQuality };

			path.Update(1.0f, 0.1f, 0.1f, float3.zero);
			Assert.Equal(highQuality, path.NavMeshAgent_obstacleAvoidanceType);

			// An agent left with no avoidance by ghosting doesn't replace the configured type.
			var wrapper = new NavMeshAgentWrapper(null, false);
			typeof(NavMeshAgentWrapper).GetProperty("Agent").SetValue(wrapper, new UnityEngine.GameObject("Agent").AddComponent<UnityEngine.AI.NavMeshAgent>());
			path.PreUpdateSync(default, wrapper, default);
			Assert.Equal(highQuality, path.AvoidanceType);
		}
	}
}
