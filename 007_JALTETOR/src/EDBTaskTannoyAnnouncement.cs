/*
 * Buffer element for a tannoy announcement task on a graph entity, carrying the definition id,
 * graph index and update timer that its executor reads.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    [System.Serializable]
    public struct EDBTaskTannoyAnnouncement : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }
        /// <summary>
        /// Always false; no element can change it.
        /// </summary>
        public bool KeepRunningIfComplete => false;
        [field: SerializeField]
        [CreateProperty] public int IdxInGraph { get; set; }
        /// <summary>
        /// Has no SerializeField attribute, so it is left out of Unity serialization.
        /// </summary>
        [CreateProperty] public float UpdateTimer { get; set; }
    }
}
