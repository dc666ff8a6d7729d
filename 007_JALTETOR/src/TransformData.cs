using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// The entity an owner's transform data points at.
	/// </summary>
	public class TransformData
	{
		public Entity Value { get; private set; }

		public void SetTransformValue(Entity value) => Value = value;
	}
}
