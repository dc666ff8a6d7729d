/*
 * Asset with an ID that names the spawn lists for doctor patients and nurse patients.
 */
using BELLENO.Core.GOOSE;
using BELLENO.Core.Serialisation;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    public class PatientSpawnConfig : ScriptableObjectWithID
    {
        public int DoctorPatientSpawnListID;
        public int NursePatientSpawnListID;
    }
}
