/*
 * Runs character-attribute check tasks on AI graph entities. For each task slot, it finds the
 * target entity and reads its attributes. It then gets a numeric value for the task's type and
 * stores in the slot's transition whether that value reaches the task's threshold. UpdateAll
 * refreshes the read-only attribute lookup, then runs a main-thread ForEach. That ForEach pairs
 * each control entry with the task at the same index and writes the control back.
 */
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	public class ESExecuteTaskCheckCharacterAttribute : ESExecuteTask<EDBTaskCheckCharacterAttribute>, ISystemPauseWithGame
	{
		//*************************************************************
		//* DATA
		//*************************************************************

		ComponentDataFromEntity<ECCharacterAttributes> _cfeAttributes;


		//*************************************************************
		//* Init
		//*************************************************************

		protected override void OnCreate()
		{
			// The lookup is created once and read-only, so UpdateAll must refresh it on each run
			// before jobs use it.
			_cfeAttributes = GetComponentDataFromEntity<ECCharacterAttributes>(true);

		}


		//*************************************************************
		//* UPDATE
		//*************************************************************

		/// <summary>
		/// Called each frame to process the data from a single IBufferElementData element.
		/// This is the main body of the system’s job.
		/// </summary>
		static void Start(Entity graphEntity, in ECGraph ecGraph, in EDBTaskCheckCharacterAttribute task, ref EDBControlTask control, ref TransitionBlittable transition, DynamicBuffer<EDBEntity> entityVars, ComponentDataFromEntity<ECCharacterAttributes> cfeAttributes)
		{
			var targetEntity = AIGraphUtilities.FindTargetEntity(task.Target, graphEntity, entityVars);
			// The target entity is expected to carry ECCharacterAttributes, because the indexer
			// reads the component directly.
			var cfeAttribute = cfeAttributes[targetEntity];
		
			var attributeValue = AIGraphUtilities.GetTargetValueNumeric(task.Type, cfeAttribute, entityVars);

			var transitionVariable = AIGraphUtilities.GetTransitionVariable(task.TransitionTarget);
			// The comparison is inclusive: with Value 5, an attribute of 5 sets the flag true and
			// 4.9 sets it false.
			transition[transitionVariable] = (attributeValue >= task.Value);
		}


		//*************************************************************
		//* RUN
		//*************************************************************

		protected override void UpdateAll()
		{
			_cfeAttributes.Update(this);
			// The struct is copied into a local so the lambda captures this value rather than the
			// system field.
			var cfeAttributes = _cfeAttributes;

			Entities
				.WithReadOnly(cfeAttributes)
				.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskCheckCharacterAttribute> tasks, in DynamicBuffer<EDBEntity> entityVars) =>
				{
					// The loop bound comes from the control count while tasks is indexed in step,
					// so tasks needs at least as many elements.
					for (int i = 0; i < taskControls.Length; ++i)
					{
						var task = tasks[i];
						var control = taskControls[i];

						// Start gets a copy of Transition, so the flag it sets is stored back into
						// control before the buffer is written.
						var transition = control.Transition;
						ESExecuteTaskCheckCharacterAttribute.Start(graphEntity, in graph, in task, ref control, ref transition, entityVars, cfeAttributes);
						control.Transition = transition;

						// Update
						taskControls[i] = control;
					}
				}).Run();
		}
	}
}
