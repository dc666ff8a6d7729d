/*
 * System that runs EDBTaskGetActionInfo task elements through the ESExecuteTask base. Its Tick
 * handles one task of one graph entity along with that entity's control task and action info.
 */
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    public class ESExecuteTaskGetActionInfo : 
        ESExecuteTask<EDBTaskGetActionInfo>,
        ISystemPauseWithGame
    {
        protected override void UpdateAll()
        {
        }

        /// <summary>
        /// The In attribute on a ref parameter passes the task as read-only without copying, while
        /// control is a writable ref.
        /// </summary>
        private static void Tick(
            Entity graphEntity,
            [In] ref EDBTaskGetActionInfo task,
            ref EDBControlTask control,
            ECActionCommonInfo action)
        {
        }
    }
}
