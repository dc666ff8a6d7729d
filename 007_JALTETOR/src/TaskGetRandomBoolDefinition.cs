using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Will create a new variable in the graph scope and assign a random bool value
	/// </summary>
    [System.Serializable]
    public class TaskGetRandomBoolDefinition : TaskDefinition<EDBTaskGetRandomBool>
    {
        // Custom declaration
        
        [SerializeReference] public DynamicBool StoreTo;

        // override declaration
        public override void CreateBlittable(ref EDBTaskGetRandomBool element, GraphDefinition graph)
        {
        	base.CreateBlittable(ref element, graph);
				// Base data is filled first, then the bool result is bound to the graph variable.
				element.StoreToBool = StoreTo.CreateBlittable();
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state,
            bool withRuntimeLog)
        {
	        // A missing target is logged as an error rather than thrown, so validation continues
	        // over the other tasks.
	        if (null == StoreTo)
		        RaiseValidation("Store To Bool Invalid.", context, state, withRuntimeLog, BELLENO.Core.Logging.LogLevel.Error);
        }
    }
}
