using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Names the entity this one keeps track of. Entity.Null means there is nothing to follow.
	/// </summary>
	public struct ECFollow : IComponentData
	{
		public Entity Following;

		/// <summary>
		/// Where the follower goes: Does tells whether there is one, GameObject its game object.
		/// </summary>
		public FollowDestination Destination;

		public struct FollowDestination
		{
			public bool Does;
			public FollowGameObject GameObject;
		}

		public struct FollowGameObject
		{
			public bool Does;
			/// <summary>True when the game object syncs its own position.</summary>
			public bool SyncPos;
		}
	}
}
