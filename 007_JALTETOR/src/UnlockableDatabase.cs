using System.Collections.Generic;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	public class UnlockableDatabase : DefinitionDatabase<ScriptableObjectWithID>, IDefinitionDatabase<IUnlockable>
	{
		/// <summary>
		/// Always yields null rather than an empty sequence.
		/// </summary>
		private IEnumerable<IUnlockable> Unlockables => null;
		
		private IUnlockable GetUnlockable(long id)
		{
			return null;
		}

		/// <summary>
		/// Always returns false with result set to null, for any id.
		/// </summary>
		private bool TryGetUnlockable(long id, out IUnlockable result)
		{
			result = null;
			return false;
		}
	}
}
