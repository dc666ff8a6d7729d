using System.Collections.Generic;
using System.Runtime.InteropServices;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// The variables the graphs' tasks write on an entity, by the entity and the variable's name
	/// hash. A variable is made on first use.
	/// </summary>
	public static class GraphVariables
	{
		public struct Variable
		{
			public Entity Owner;
			public int IntValue;

			/// <summary>
			/// Takes the source's value, read on the owning entity.
			/// </summary>
			public void SetIntTo(ref IntBlittable source)
			{
				IntValue = source.GetIn(Owner);
			}
		}

		private static readonly Dictionary<(Entity, int), Variable> _variables = new Dictionary<(Entity, int), Variable>();

		public static ref Variable GetVariable(Entity owner, int nameHash)
		{
			ref Variable variable = ref CollectionsMarshal.GetValueRefOrAddDefault(_variables, (owner, nameHash), out _);
			variable.Owner = owner;
			return ref variable;
		}
	}
}
