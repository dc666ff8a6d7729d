/*
 * Task definition with no data: CreateBlittable leaves its EDBTaskEndCampusEvent element unchanged
 * and ValidateDataInternal checks nothing.
 */
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [System.Serializable]
    public class TaskEndCampusEvent : TaskDefinition<EDBTaskEndCampusEvent>
    {
        public override void CreateBlittable(ref EDBTaskEndCampusEvent element, GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
