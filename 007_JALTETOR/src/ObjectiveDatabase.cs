/*
 * Typed lookup of objective definitions by ID, casting the base result.
 */
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	public class ObjectiveDatabase : DefinitionDatabase<ObjectiveDefinition>
	{
		public T Find<T>(int id) where T : ObjectiveDefinition
		{
			return (T)base.Find(id);
		}
	}
}
