using JALTETOR.Save;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    public class MedicalCoursePatientsConfigDatabase : DefinitionDatabase<MedicalCoursePatientsConfig>
    {
        /// <summary>
        /// Returns the first definition with the matching ID, cast to T. The result is null if no
        /// definition matches or its type is not T.
        /// </summary>
        public T Find<T>(int id) where T : MedicalCoursePatientsConfig
        {
            return _definitions.Find(c => c.ID == id) as T;
        }
    }
}
