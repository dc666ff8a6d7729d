using Unity.Entities;

namespace JALTETOR
{
    /// <summary> Frees the treatment mesh combiners of patients. </summary>
    public static class FreeMeshCombineSemaphore
    {
        /// <summary> Destroys the patient's treatment combiner, if it has one. </summary>
        public static void DestroyChecked(CharacterWorld world, Entity entity)
        {
            if (TreatmentCombiner.Combiners.TryGetValue(entity, out TreatmentCombiner.SingleCharacterMeshCombiner combiner))
            {
                TreatmentCombiner.Combiners.Remove(entity);
                if (combiner != null)
                {
                    UnityEngine.Object.Destroy(combiner.gameObject);
                }
            }
        }
    }
}
