/*
 * Serializable task definition that pairs a HUD element choice with a visibility value. It is tied
 * to EDBTaskSetHUDElementVisibility through its generic base.
 */
using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class TaskSetHUDElementVisibility : TaskDefinition<EDBTaskSetHUDElementVisibility>
    {
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

        public TaskSetHUDElementVisibility.HUDElement Element;

        /// <summary>
        /// SerializeReference makes Unity store this StaticBool by reference, which keeps its
        /// concrete subclass.
        /// </summary>
        [SerializeReference]
        public StaticBool Visible;

        /// <summary>
        /// TimetableObjectives is the only value defined here.
        /// </summary>
        public enum HUDElement
        {
            TimetableObjectives
        }
    }
}
