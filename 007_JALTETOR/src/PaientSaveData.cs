/*
 * Stores one patient's saved state: its ID, treatment outcome, flags for dying, leaving, rage
 * quitting, being sent home and treatment progress, and its happiness and health.
 */
using BELLENO.Core.GOOSE;
using BELLENO.Core.Serialisation;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    public struct PaientSaveData
    {
        public int PatientID;
        public ETreatmentOutcome TreatmentOutcome;
        public bool IsDying;
        public bool IsLeaving;
        public bool IsRageQuitting;
        public bool IsSentHome;
        public bool IsTreatmentComplete;
        public bool IsTreatmentCompletePending;
        public bool TreatmentPointsEnabled;
        public bool IsMissingTreatmentRoom;
        public float Happiness;
        public float Health;
    }
}
