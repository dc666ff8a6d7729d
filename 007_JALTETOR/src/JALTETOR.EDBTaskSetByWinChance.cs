/*
 * Buffer element holding one win-chance task's runtime data for an entity: the opponent, integer
 * values for winning and losing, a StoreTo target, and a transition for each outcome, alongside
 * the timer and graph-position fields its interfaces require.
 */
using System;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskSetByWinChance : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [CreateProperty]
        public float UpdateTimer { get; set; }

        /// <summary>
        /// Always false, since the getter returns default.
        /// </summary>
        public bool KeepRunningIfComplete
        {
            get
            {
                return default;
            }
        }

        [CreateProperty]
        [field: SerializeField]
        public int DefinitionUID { get; set; }

        [CreateProperty]
        [field: SerializeField]
        public int IdxInGraph { get; set; }

        public EntityBlittable Opponent;

        public IntBlittable LoseResult;

        public IntBlittable WinResult;

        public IntBlittable StoreTo;

        public TransitionBlittable WinTransition;

        public TransitionBlittable LoseTransition;
    }
}
