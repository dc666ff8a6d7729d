/*
 * Holds one graph task's data as a dynamic buffer element: a probability value, a bool blittable
 * that receives the result, and the definition id, graph position and timer that the task and
 * timer interfaces expose as properties.
 */
using System;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Will create a new variable in the graph scope and assign a random bool value
    /// </summary>
    [Serializable]
    public struct EDBTaskGetRandomBool : BELLENO.Core.GOOSE.ITaskComponent, IBufferElementData, BELLENO.Core.Entities.IComponentTimer
    {
        public float TrueProbability;

        #region ITaskComponent

        [SerializeField] private int definitionUID;

        [CreateProperty]
        public int DefinitionUID
        {
            get => this.definitionUID;
            set => this.definitionUID = value;
        }

        /// <summary>
        /// Fixed at false for every instance, because no field backs it.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        [SerializeField] private int idxInGraph;
        
        [CreateProperty]
        public int IdxInGraph
        {
            get => this.idxInGraph;
            set => this.idxInGraph = value;
        }

        /// <summary>
        /// Unlike the two fields above, the timer has no SerializeField attribute, so Unity's
        /// serializer skips it and it starts at zero.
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
        /// StoreToBool: Bool
        /// </summary>
        public BELLENO.Core.GOOSE.BoolBlittable StoreToBool;
    }


}
