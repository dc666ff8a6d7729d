using System;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	/// <summary>
	/// Serializable graph-definition task paired with EDBTaskGameEvent_ClassStartAboutToStart;
	/// CreateBlittable receives that element by reference alongside the graph.
	/// </summary>
	[Serializable]
	public class TaskGameEvent_ClassStartAboutToStart : TaskGameEvent_Base<EDBTaskGameEvent_ClassStartAboutToStart>
	{
		public int Module;
		
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
		
		public override void CreateBlittable(ref EDBTaskGameEvent_ClassStartAboutToStart element, GraphDefinition graph)
		{
		}
	}
}
