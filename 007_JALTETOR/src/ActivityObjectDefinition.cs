using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// An activity definition placed at a fixed point of the world; its instances start there.
	/// </summary>
	public abstract class ActivityObjectDefinition : ActivityDefinition
	{
		public Vector3 Position;
	}
}
