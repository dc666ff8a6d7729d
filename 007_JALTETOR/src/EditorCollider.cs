using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The collider of an item's entity in the editor.
/// </summary>
public struct EditorCollider : IComponentData
{
	public ColliderReference Collider;

	public struct ColliderReference
	{
		public long UniqueColliderID;

		public long GetUniqueColliderID() => UniqueColliderID;
	}
}
