/*
 * For each graph entity with find-activity task buffers, runs every task through
 * SATaskUtility.ExecuteWithControl, whose callback calls Start. Start searches for an activity
 * that matches the task's filter. For CurrentActivityGraph it looks for a sibling subgraph of the
 * active scene portal's subgraph; otherwise it walks the active stack top-down or bottom-up, or
 * all activities. It stores the first match through StoreActivity. The room-entry checker is
 * created once in OnCreate and refreshed on each update before the job is scheduled.
 */
#pragma warning disable 618
using Unity.Entities;
using UnityEngine.Assertions;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	public partial class ESExecuteTaskFindActivity : BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskFindActivity>, BELLENO.Core.ISystemPauseWithGame
	{
		private CFECanEnterRoom _cfeCanEnter;

		protected override void OnCreate()
		{
			base.OnCreate();
			// Built after base.OnCreate, so it exists before the first UpdateAll refreshes it.
			_cfeCanEnter=new CFECanEnterRoom(this);
		}

		protected override void UpdateAll()
		{
			_cfeCanEnter.Update(this);
			// Entities.ForEach lambdas cannot read system fields, so the refreshed checker is
			// copied to a local for the lambda to capture.
			CFECanEnterRoom roomFromEntity=_cfeCanEnter;
			Entities.WithoutBurst().ForEach((Unity.Entities.Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskFindActivity> tasks) =>{
				SATaskUtility.ExecuteWithControl(graphEntity, graph, taskControls, tasks, (ref ECGraph taskGraph, ref EDBControlTask control, ref TransitionBlittable transition, ref TaskState state, EDBTaskFindActivity task) =>
				{
					Start(graphEntity, in taskGraph, in task, ref control, ref transition, roomFromEntity);
					return true;
				});
			}).ScheduleParallel();
		}

		private static void Start(Unity.Entities.Entity graphEntity, in ECGraph ecGraph, in EDBTaskFindActivity task, ref EDBControlTask control, ref TransitionBlittable transition, CFECanEnterRoom cfeEnterRoom)
		{
			{
				// The index is kept and the flag is set true before any search path returns.
				control=new EDBControlTask(control.Index, true);
				if (task.Search==NodeSearch.ActivityScope.CurrentActivityGraph)
				{
					// The current subgraph comes from the activity that contains the active scene
					// portal, resolved to its absolute subgraph.
					ActivityInstance currentSubgraph=ecGraph.GetAbsoluteSubgraphActivity(ecGraph.GetContainingActivity(ecGraph.ActiveScenePortalActivity));
					ActivityInstance val=ecGraph.TryFindSiblingSubgraphMatching(currentSubgraph, task.Filter.Filter);
					// If there is no match, the match is Invalid, or the first store returns false
					// (the third argument has generationId 0), the store is repeated with Invalid
					// as the fourth argument, which is the blackboard source.
					if (val == null || val == ActivityInstance.Invalid || !StoreActivity(graphEntity, in task, currentSubgraph, val))
						StoreActivity(graphEntity, in task, currentSubgraph, ActivityInstance.Invalid);
					return;
				}
				// startIndex is the first index visited: top of the stack for Stack and Global, bottom
				// for StackBottomUp.
				ActivitiesToCheckIterator activitiesToCheckIterator=default(ActivitiesToCheckIterator);
				int startIndex;
				if (task.Search==NodeSearch.ActivityScope.Stack)
				{
					activitiesToCheckIterator=new ActivitiesToCheckIterator(ecGraph, ActivitiesToCheckIterator.mode.Active);
					startIndex=activitiesToCheckIterator.count-1;
				}
				else
				{
					if (task.Search==NodeSearch.ActivityScope.StackBottomUp)
					{
						activitiesToCheckIterator=new ActivitiesToCheckIterator(ecGraph, ActivitiesToCheckIterator.mode.Active);
						startIndex=0;
					}
					else
					{
						// Any scope other than the three handled above must be Global, which
						// iterates the Totality set rather than only active activities.
						Assert.IsTrue(task.Search==NodeSearch.ActivityScope.Global);
						activitiesToCheckIterator=new ActivitiesToCheckIterator(ecGraph, ActivitiesToCheckIterator.mode.Totality);
						startIndex=activitiesToCheckIterator.count-1;
					}
				}
				ActivityInstance currentActivity=activitiesToCheckIterator[startIndex];
				int visitedCount=0;
				while (true)
				{
					// Each candidate is tested against the filter with the room-entry checker.
					// Both break and return leave Start, so the search stops at the first match
					// either way.
					if (ecGraph.CheckComponentFilterInGraph(activitiesToCheckIterator, task.Filter.Filter, currentActivity, cfeEnterRoom))
					{
						if (!StoreActivity(graphEntity, in task, currentActivity, currentActivity))
							break;
						return;
					}
					// step is the index step, baseIndex the base and visitCount the visit count. With count 4,
					// Stack visits 3,2,1,0 and StackBottomUp visits 0,1,2,3.
					int step=task.Search switch
					{
						NodeSearch.ActivityScope.Global => -1,
						NodeSearch.ActivityScope.Stack => -1,
						NodeSearch.ActivityScope.StackBottomUp => 1,
						_ => 0,
					};
					// For a count of 4, Global and Stack start from base 3, and StackBottomUp
					// starts from base 0.
					int baseIndex=task.Search switch
					{
						NodeSearch.ActivityScope.Global => activitiesToCheckIterator.count-1,
						NodeSearch.ActivityScope.Stack => activitiesToCheckIterator.count-1,
						NodeSearch.ActivityScope.StackBottomUp => 0,
						_ => 0,
					};
					// All three scopes visit every entry once.
					int visitCount=task.Search switch
					{
						NodeSearch.ActivityScope.Global => activitiesToCheckIterator.count,
						NodeSearch.ActivityScope.Stack => activitiesToCheckIterator.count,
						NodeSearch.ActivityScope.StackBottomUp => activitiesToCheckIterator.count,
						_ => 0,
					};
					if (task.Search!=NodeSearch.ActivityScope.CurrentActivityGraph)
					{
						// visitedCount counts the activities already visited, so the loop stops after visitCount
						// of them.
						visitedCount++;
						// With Global and a count of 3, visitedCount becomes 1, 2 and then 3, so
						// the indices are 2-1=1 and 2-2=0, and the loop breaks after 3 checks.
						if (visitedCount < visitCount)
							currentActivity=activitiesToCheckIterator[baseIndex+visitedCount*step];
						else
							break;
						continue;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Resolves StoreActivityTo statically. If it names an entity, that entity is written
		/// either to the blackboard of the fourth argument or, when that has none, to the transform
		/// of the third argument's owner. The return value depends only on the third argument
		/// having a nonzero generationId, not on whether anything was written.
		/// </summary>
		private static bool StoreActivity(Unity.Entities.Entity graphEntity, in EDBTaskFindActivity task, ActivityInstance activity, ActivityInstance currentActivity)
		{
			EntityBlittable entityBlittable=task.StoreActivityTo.ResolveStatic();
			if (entityBlittable.StaticValue!=Unity.Entities.Entity.Null)
			{
				BlackboardRef cFBBlackboardReference=currentActivity.GetCFBBlackboardReference();
				if (!cFBBlackboardReference.IsNull)
				{
					// This writes against the first entry of BBAuthoringEntities, so that list
					// needs at least one entry.
					cFBBlackboardReference.Get<BlackboardEntityData>().SetBlackboardEntityValue(entityBlittable.StaticValue, cFBBlackboardReference.Get<BBAuthoringEntities>()[0]);
				}
				else
				{
					activity.GetOwnerEntity().Get<TransformData>().SetTransformValue(entityBlittable.StaticValue);
				}
			}
			return activity.generationId!=0;
		}
	}
}
