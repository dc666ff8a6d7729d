/*
 * Serializable authoring definition for the set-loan-disabled task, tied through its generic base
 * to EDBTaskSetLoanDisabled elements.
 */
using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [Serializable]
    public class TaskSetLoanDisabled : TaskDefinition<EDBTaskSetLoanDisabled>
    {
        public bool Disabled;

        public int[] LoanIndex;

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
