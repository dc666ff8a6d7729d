/*
 * Saves patient IDs alongside an array of the patients' saved states.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    public struct PatientManagerSaveData
    {
        public int[] PatientIDs;
        public PaientSaveData[] PatientSaveDataItems;
    }
}
