using System;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Will assign the index's qualification level as defined in the character_qualification_levels sheet to the variable passed in as a parameter 
    /// </summary>
    [Serializable]
    public struct EDBTaskGetQualificationLevel : BELLENO.Core.GOOSE.ITaskComponent, IBufferElementData, BELLENO.Core.Entities.IComponentTimer
    {
        #region ITaskComponent

        /// <summary>
        /// Serialized so the authored task keeps its definition link; the property below exposes it
        /// without changing the stored value.
        /// </summary>
        [SerializeField] private int definitionUID;

        [CreateProperty]
        public int DefinitionUID
        {
            get => this.definitionUID;
            set => this.definitionUID = value;
        }

        /// <summary>
        /// The task is not kept running once it reports complete.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        /// <summary>
        /// Serialized position of this task within its graph's task list.
        /// </summary>
        [SerializeField] private int idxInGraph;
        
        [CreateProperty]
        public int IdxInGraph
        {
            get => this.idxInGraph;
            set => this.idxInGraph = value;
        }

        /// <summary>
        /// Not serialized, so the timer starts at its default on every load and only lives at
        /// runtime.
        /// </summary>
        private float updateTimer;
        
        [CreateProperty]
        public float UpdateTimer
        {
            get => this.updateTimer;
            set => this.updateTimer = value;
        }

        #endregion

        /// <summary>
        /// Target: Logic Variable
        /// </summary>
        public BELLENO.Core.GOOSE.EntityBlittable Target;

        /// <summary>
        /// StoreResult: Float
        /// </summary>
        public BELLENO.Core.GOOSE.FloatBlittable StoreResult;
    }
}
