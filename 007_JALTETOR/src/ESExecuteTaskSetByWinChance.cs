/*
 * A task system for the win-chance task elements, with Start and a static helper that reports the
 * chance of winning for a given node and graph entity.
 */
using System.Runtime.InteropServices;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    public partial class ESExecuteTaskSetByWinChance : ESExecuteTask<EDBTaskSetByWinChance>
    {
        protected override void UpdateAll() { }
        /// <summary>
        /// Graph and task come in read-only, while control and transition are passed by writable
        /// reference.
        /// </summary>
        private static void Start(Entity graphEntity, [In] ref ECGraph ecGraph, [In] ref EDBTaskSetByWinChance task, ref EDBControlTask control, ref TransitionBlittable transition)
        {
        }

        /// <summary>
        /// As written, this returns 0.0f for any task, node or graph.
        /// </summary>
        public static float GetChancesOfWinning([In] ref EDBTaskSetByWinChance task, Entity nodeEntity, Entity graphEntity)
        {
            return 0.0f;
        }
    }
}
