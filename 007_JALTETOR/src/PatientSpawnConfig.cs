using JALTETOR.EntityComponents.Patient;
using JALTETOR.Utility;
using TPP;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Platform;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utility;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    public class PatientSpawnConfig : ScriptableObjectWithID
    {
        /// <summary>
        /// Each ID selects the spawn list for a qualification type.
        /// </summary>
        public int DoctorPatientSpawnListID;
        public int NursePatientSpawnListID;
    }
}
