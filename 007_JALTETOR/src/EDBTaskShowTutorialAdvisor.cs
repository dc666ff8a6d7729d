/*
 * Buffer element for a tutorial advisor task, stored on a graph entity and read by the matching
 * executor, holding the definition id, graph index and update timer.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    [System.Serializable]
    public struct EDBTaskShowTutorialAdvisor : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }
        /// <summary>
        /// Fixed to false for every element of this type.
        /// </summary>
        public bool KeepRunningIfComplete => false;
        [field: SerializeField]
        [CreateProperty] public int IdxInGraph { get; set; }
        /// <summary>
        /// Has no SerializeField attribute, so Unity does not save this value.
        /// </summary>
        [CreateProperty] public float UpdateTimer { get; set; }
    }
}
