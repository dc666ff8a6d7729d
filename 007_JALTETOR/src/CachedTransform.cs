using System.Collections.Generic;
using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary>
	/// The world position and rotation of each item, kept apart from its GameObject.
	/// </summary>
	public static class CachedTransform
	{
		/// <summary>
		/// Static, so shared by everything. An item never set reads as the origin with identity
		/// rotation.
		/// </summary>
		private static readonly Dictionary<GameItemInstance, (float3 Position, quaternion Rotation)> _transforms = new Dictionary<GameItemInstance, (float3, quaternion)>();

		public static float3 GetWorldPositionFor(GameItemInstance item) =>
			_transforms.TryGetValue(item, out var transform) ? transform.Position : default;

		public static quaternion GetWorldRotationFor(GameItemInstance item) =>
			_transforms.TryGetValue(item, out var transform) ? transform.Rotation : quaternion.identity;

		public static void Set(GameItemInstance item, float3 position, quaternion rotation)
		{
			_transforms[item] = (position, rotation);
		}

		public static void Set(GameItemInstance item, float3 position)
		{
			// Keeps the stored rotation, or identity for an item not yet stored.
			Set(item, position, GetWorldRotationFor(item));
		}
	}
}
