using System.Linq;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    public class IllnessDefinitionsDatabase : DefinitionDatabase<IllnessDefinition>
    {
        /// <summary>
        /// Returns the first definition of type T with the given ID, or null when none match.
        /// </summary>
        public T Find<T>(int id) where T : IllnessDefinition => FindAll<T>().FirstOrDefault(def => def.ID == id);

        /// <summary>
        /// Every definition of type T in the database.
        /// </summary>
        public System.Collections.Generic.IEnumerable<T> FindAll<T>() where T : IllnessDefinition => Definitions.OfType<T>();
    }
}
