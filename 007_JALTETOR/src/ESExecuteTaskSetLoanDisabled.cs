/*
 * Task-execution system for set-loan-disabled elements; its Start helper takes the graph entity
 * and the task read-only, with the control data by reference.
 */
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public class ESExecuteTaskSetLoanDisabled : ESExecuteTask<EDBTaskSetLoanDisabled>, ISystemPauseWithGame
    {
        protected override void UpdateAll()
        {
        }

        private static void Start(Entity graphEntity, in EDBTaskSetLoanDisabled task, ref EDBControlTask control)
        {
        }
    }
}
