using System;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// A saved key naming an entity; equal keys name the same entity.
/// </summary>
public readonly struct EntityKey : IEquatable<EntityKey>
{
	public readonly Entity Entity;

	public EntityKey(Entity entity)
	{
		Entity = entity;
	}

	public bool Equals(EntityKey other) => Entity.Equals(other.Entity);

	public override bool Equals(object obj) => obj is EntityKey other && Equals(other);

	public override int GetHashCode() => Entity.GetHashCode();
}
