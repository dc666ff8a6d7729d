/*
 * Value struct collecting a character's modifier state as arrays of container IDs, behaviours,
 * status effects and attribute modifiers, plus three point totals; all arrays are null in a
 * default instance.
 */
using CalviZa;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    public struct CharacterModifiersSaveData
    {
        public int[] Containers;
        public BehaviourSaveData[] Behaviours;
        public StatusEffectSaveData[] StatusEffects;
        [LoadButDontSave]
        public float[] AttributeModifierTimes;
        public float TotalMedicalCarePoints;
        public float TotalPatientTreatmentPoints;
        public float TotalPastoralCarePoints;
        public CharacterAttributeModifierSaveData[] AttributeModifiers;
        public CharacterAttributeModifierSaveData[] modifiers;
    }
}
