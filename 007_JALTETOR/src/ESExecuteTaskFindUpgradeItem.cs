/*
 * Declares the execution system for EDBTaskFindUpgradeItem elements on the generic ESExecuteTask
 * base, tagged with ISystemPauseWithGame.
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
    
    public class ESExecuteTaskFindUpgradeItem : ESExecuteTask<EDBTaskFindUpgradeItem>, ISystemPauseWithGame
    {
        /// <summary>
        /// Static, so one list is shared across all instances of this system.
        /// </summary>
        private static List<GameItemInstance> _itemCache;

        protected override void UpdateAll()
        {
        }
    
        /// <summary>
        /// Unlike the training-item variant, this Start takes a summer-break flag instead of the
        /// ECGraph component.
        /// </summary>
        private static void Start( Entity graphEntity, in EDBTaskFindUpgradeItem task, bool isSummerBreak, ref EDBControlTask control, ref TransitionBlittable transition)
        {
        }
                
        static ESExecuteTaskFindUpgradeItem()
        {
        }
    }
}
