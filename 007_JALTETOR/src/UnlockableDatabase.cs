/*
 * A definition database of ScriptableObjectWithID that also implements
 * IDefinitionDatabase<IUnlockable> explicitly, so those members are reachable only through that
 * interface. Definitions and Find return null, and TryGetValue sets its result to null and returns
 * false for any id.
 */
using System.Collections.Generic;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	public class UnlockableDatabase : DefinitionDatabase<ScriptableObjectWithID>, IDefinitionDatabase<IUnlockable>
	{
		IEnumerable<IUnlockable> IDefinitionDatabase<IUnlockable>.Definitions => null;
		
		IUnlockable IDefinitionDatabase<IUnlockable>.Find(long id)
		{
			return null;
		}

		bool IDefinitionDatabase<IUnlockable>.TryGetValue(long id, out IUnlockable result)
		{
			result = null;
			return false;
		}
	}
}
