/*
 * Serializable authoring definition of the class-start task, carrying a Module number;
 * CreateBlittable receives the matching buffer element by reference with the graph definition.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public class TaskGameEvent_ClassStart : TaskGameEvent_Base<EDBTaskGameEvent_ClassStart>
	{
		public int Module;

		public override void CreateBlittable(ref EDBTaskGameEvent_ClassStart element, BELLENO.Core.GOOSE.GraphDefinition graph)
		{
		}

		protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
