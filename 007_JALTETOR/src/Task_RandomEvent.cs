/*
 * Declares a buffer element for a random-event graph task and the definition class that authors
 * it. The element carries a shared blob reference and an inclusive child-index range. The
 * definition holds a list of event picks and overrides its base's blob-building, blittable-append
 * and event-list hooks.
 */
using Unity.Entities;
using Unity.Mathematics;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using System;
using JALTETOR;
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskRandomEvent : ITaskComponent, IBufferElementData, IComponentTimer
    {
        /// <summary>
        /// A blob reference lets many elements point at one read-only blob instead of each holding
        /// its own copy of the data.
        /// </summary>
        public BlobAssetReference<TaskRandomEventBlob> SharedJobBlob;
        [SerializeField] private int definitionUID;
        [SerializeField] private int idxInGraph;
        /// <summary>
        /// Not marked `[SerializeField]`, so Unity serialization leaves this timer out.
        /// </summary>
        private float updateTimer;
        public bool KeepRunningIfComplete => false;
        // Range of child indices the executing system picks from, both ends included.
        public int MinChild;
        /// <summary>
        /// With `MinChild` 0 and `MaxChild` 2, the range covers three children: 0, 1 and 2.
        /// </summary>
        public int MaxChild;
        [Unity.Properties.CreateProperty] public int DefinitionUID { get => definitionUID; set => definitionUID = value; }
        [Unity.Properties.CreateProperty] public int IdxInGraph { get => idxInGraph; set => idxInGraph = value; }
        [Unity.Properties.CreateProperty] public float UpdateTimer { get => updateTimer; set => updateTimer = value; }
    }

    [Serializable]
    public class TaskRandomEventDefinition : TaskDefinition<EDBTaskRandomEvent>, ITaskDefinitionBlob<TaskRandomEventBlob>
    {
        public List<EventPick> Picks;

        public void SetBlob(ref TaskRandomEventBlob blob, BlobBuilder builder, Graph graph)
        {

        }

        protected override void AppendBlittable(ref EDBTaskRandomEvent element, Graph graph)
        {      
        }

        public override List<StaticString> GetEvents()
        {
            // Returns null, not an empty list, so this definition reports no event names.
            return null;
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            base.ValidateDataInternal(context, state, withRuntimeLog);

        }
    }
}
