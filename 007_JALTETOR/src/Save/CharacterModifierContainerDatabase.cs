/*
 * Holds character modifier containers in a dictionary keyed by integer ID, filled through internal
 * Add and read by ID with a PermissiveMode.
 */
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Serialisation;

namespace JALTETOR.Save
{
	public class CharacterModifierContainerDatabase
	{
		public ICharacterModifierContainer GetContainerFromID(int containerID, PermissiveMode permissiveMode)
		{
			return default(ICharacterModifierContainer);
		}

		internal void Add(ICharacterModifierContainer container)
		{
		}

		private Dictionary<int, ICharacterModifierContainer> _database;
	}
}
