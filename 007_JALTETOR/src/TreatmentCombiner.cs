using System.Collections.Generic;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    /// <summary> The mesh combiner a treatment keeps for each patient, by the patient's entity. </summary>
    public static class TreatmentCombiner
    {
        internal static readonly Dictionary<Entity, SingleCharacterMeshCombiner> Combiners = new Dictionary<Entity, SingleCharacterMeshCombiner>();

        /// <summary> The patient's combiner; made on first use. </summary>
        public static SingleCharacterMeshCombiner Get(CharacterWorld world, Entity entity)
        {
            if (!Combiners.TryGetValue(entity, out SingleCharacterMeshCombiner combiner) || combiner == null)
            {
                combiner = new GameObject(nameof(TreatmentCombiner)).AddComponent<SingleCharacterMeshCombiner>();
                Combiners[entity] = combiner;
            }
            return combiner;
        }

        /// <summary> One patient's combiner: its output renderer, and whether it was handed over. </summary>
        public class SingleCharacterMeshCombiner : MonoBehaviour
        {
            public SkinnedMeshRenderer CombinedRenderer;

            public bool Orphaned;
        }
    }
}
