using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.StateMachine;
using UnityEngine;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Properties;

namespace JALTETOR
{
	/// <summary>
	/// Holds translation, rotation and scale data for an entity.
	/// </summary>
	public struct ECTransform : IComponentData
	{
		public float RotationY;
		public float OffsetY;
		public float3 Forward;
		public float3 Right;
		public float3 Up;

		/// <summary>
		/// CreateProperty exposes these private fields to Unity Properties visitors, even though
		/// they are not public.
		/// </summary>
		[CreateProperty]
		private float3 _position;
		[CreateProperty]
		private quaternion _rotation;
		[CreateProperty]
		private float3 _scale;
		/// <summary>
		/// Two flags stored with the transform data, kept separate from the position, rotation and
		/// scale values.
		/// </summary>
		public bool SyncFromGameObject;
		public bool Dirty;

		public float3 Position
		{
			get { return default; }
			set { }
		}

		public quaternion Rotation
		{
			get { return default; }
			set { }
		}

		public float3 Scale
		{
			get { return default; }
			set { }
		}

		/// <summary>
		/// Rotation and position together.
		/// </summary>
		public RigidTransform Value => new RigidTransform(Rotation, Position);

		/// <summary>
		/// The position an entity's game object takes, read from its transform in the lookup.
		/// </summary>
		public static Vector3 get_updateposition(Entity entity, ComponentDataFromEntity<ECTransform> transforms)
		{
			return transforms.HasComponent(entity) ? (Vector3)transforms[entity].Position : Vector3.zero;
		}
	}
}
