/*
 * Declares data for two graph tasks: serializable buffer elements for a plot-ping start and for
 * treatment points, plus the managed definition whose CreateBlittable fills the plot-ping element.
 * Each element carries its definition UID, its index in the graph and an update timer, and neither
 * keeps running once complete.
 */
using System;
using Unity.Entities;
using Unity.Collections;
using Unity.Mathematics;
using Unity.Properties;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;
using BELLENO.Core.GOOSE;
using BELLENO.Game;
using BELLENO.Core;
using BELLENO.Core.Modding;
using CalviZa;
using BELLENO.Core.Entities;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskStartPlotPing : ITaskComponent, IComponentTimer, IBufferElementData
    {
        /// <summary>
        /// The field target puts SerializeField on the auto-property's backing field so Unity
        /// serializes the value; CreateProperty exposes it to Unity.Properties.
        /// </summary>
        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        /// <summary>
        /// Without SerializeField the timer is not saved with the asset; it is only exposed as a
        /// property.
        /// </summary>
        [CreateProperty]
        public float UpdateTimer { get; set; }
    }

    [System.Serializable]
    public class TaskStartPlotPing : TaskDefinition<EDBTaskStartPlotPing>
    {
        public string PersistentPlotName;

        public override void CreateBlittable(ref EDBTaskStartPlotPing element, GraphDefinition graph)
        {
            base.CreateBlittable(ref element, graph);
        }

        protected override void ValidateDataInternal(
          GraphDefinition context,
          StateDefinition state,
          bool withRuntimeLog)
        {
        }
    }

    [Serializable]
    public struct EDBTaskStartTreatmentPoints : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public EntityBlittable Target;

        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
