/*
 * A game-paused system that runs buy-artefact tasks, typed on the generic ESExecuteTask base with
 * EDBTaskBuyArtefact elements.
 */
using System.Runtime.InteropServices;
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    public class ESExecuteTaskBuyArtefact : ESExecuteTask<EDBTaskBuyArtefact>, ISystemPauseWithGame
    {
        protected override void UpdateAll() { }
        /// <summary>
        /// Start reads the task through a read-only reference, without a copy, and may write to
        /// control.
        /// </summary>
        private static void Start(Entity graphEntity, [In] ref EDBTaskBuyArtefact task, ArtefactManager artefactManager, ref EDBControlTask control)
        {
        }
    }
}
