/*
 * Declares the execution system for the find-training-item task component, built on the generic
 * ESExecuteTask base and tagged with ISystemPauseWithGame so it can be paused along with the game.
 */
namespace JALTETOR
{
    using System.Collections.Generic;
    using Unity.Entities;
    using Unity.Mathematics;
    using Unity.Collections;
    using BELLENO.Core;
    using BELLENO.Core.Entities;
    using BELLENO.Core.GOOSE;
    
    public class ESExecuteTaskFindTrainingItem : ESExecuteTask<EDBTaskFindTrainingItem>, ISystemPauseWithGame
    {
        /// <summary>
        /// Static, so a single list is shared by every instance of this system.
        /// </summary>
        private static List<GameItemInstance> _itemCache;

        protected override void UpdateAll()
        {
        }
    
        /// <summary>
        /// The task and graph come in as read-only references, while control and transition are
        /// passed by ref so changes reach the caller.
        /// </summary>
        private static void Start( Entity graphEntity, in EDBTaskFindTrainingItem task, in ECGraph ecGraph, ref EDBControlTask control, ref TransitionBlittable transition)
        {
        }
                
        static ESExecuteTaskFindTrainingItem()
        {
        }
    }
}
