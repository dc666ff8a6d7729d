using System.Collections.Generic;
using BELLENO.Core.Serialisation;

namespace JALTETOR.Save
{
	/// <summary>
	/// All definitions the save data names, by ID, so saved IDs can be turned back into
	/// definitions when a save is restored.
	/// </summary>
	public class DefinitionsDatabase
	{
		private readonly Dictionary<long, IObjectWithID> _definitions = new Dictionary<long, IObjectWithID>();

		public void Add(IObjectWithID definition)
		{
			_definitions[definition.ID] = definition;
		}

		public IObjectWithID DefinitionFromIdentifier(long id)
		{
			_definitions.TryGetValue(id, out IObjectWithID definition);
			return definition;
		}

		public T Find<T>(long id) where T : class
		{
			return DefinitionFromIdentifier(id) as T;
		}
	}
}
