/*
 * Maps a pair of a term definition asset ID and a module ID to a TermModuleClass, filled from
 * TermDefinition objects through internal Add.
 */
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using BELLENO.Core;

namespace JALTETOR.Save
{
	public class TermModuleClassDatabase
	{
		internal void Add(TermDefinition termDefinition)
		{
		}

		public TermModuleClass GetTermModuleClassFromTermDefinitionIDAndModuleID(int termDefinitionAssetID, int moduleID, PermissiveMode permissiveMode)
		{
			return default(TermModuleClass);
		}

		public CourseModuleDefinition GetCourseModuleDefinition(int courseModuleDefinitionID)
		{
			return default(CourseModuleDefinition);
		}

		/// <summary>
		/// The KeyValuePair joins the two int IDs into one composite key.
		/// </summary>
		private Dictionary<KeyValuePair<int, int>, TermModuleClass> _database;
	}
}
