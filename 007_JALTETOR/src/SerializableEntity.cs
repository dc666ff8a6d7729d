using System;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// An entity reference as tasks store it.
	/// </summary>
	[Serializable]
	public struct SerializableEntity
	{
		public int Index;
		public int Version;

		/// <summary>
		/// Both fields are zero, the same as default(Entity).
		/// </summary>
		public static readonly SerializableEntity Null = default;

		/// <summary>
		/// Only Index and Version are copied, so a round trip through Entity keeps both unchanged.
		/// </summary>
		public static implicit operator Entity(SerializableEntity entity) => new Entity { Index = entity.Index, Version = entity.Version };
		public static implicit operator SerializableEntity(Entity entity) => new SerializableEntity { Index = entity.Index, Version = entity.Version };
	}
}
