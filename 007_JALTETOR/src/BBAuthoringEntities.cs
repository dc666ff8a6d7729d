using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// The authoring entities of a blackboard's values, in order.
	/// </summary>
	public class BBAuthoringEntities
	{
		public readonly List<Entity> Entities = new List<Entity>();

		public Entity this[int index] => Entities[index];
	}
}
