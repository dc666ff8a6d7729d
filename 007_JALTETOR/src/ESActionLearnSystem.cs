/*
 * Two ECS systems handle learn actions. The update system compares each action's learn module
 * state with the activity's optimal solution and tags the action with
 * ECCharacterTimelineResultChanged when they differ. The end system strips each action entity and
 * destroys it. Both record their changes in the EntityCommandBuffer passed to Update, so nothing
 * takes effect until that buffer plays back.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR {
	public class ESActionLearnUpdate : ESActionUpdateSystem, ISystemDebugPauseWithGame {
		private ComponentDataFromEntity<ECGraph> _cfeGraphs;
		private ComponentDataFromEntity<ECGraphComplete> _cfeGraphCompletes;
		private ComponentDataFromEntity<ECAcademicActivity> _cfeActivites;
		private ComponentDataFromEntity<ECLearnInfo> _cfeLearnInfos;
		private ComponentDataFromEntity<ECNode> _cfeNode;

		protected override void OnCreate() {
			base.OnCreate();
			this._cfeGraphs = base.GetComponentDataFromEntity<ECGraph>(true);
			this._cfeGraphCompletes = base.GetComponentDataFromEntity<ECGraphComplete>(true);
			this._cfeActivites = base.GetComponentDataFromEntity<ECAcademicActivity>(true);
			this._cfeLearnInfos = base.GetComponentDataFromEntity<ECLearnInfo>(true);
			this._cfeNode = base.GetComponentDataFromEntity<ECNode>(true);
		}

		protected override void Update(EntityCommandBuffer ecb) {
			// The lookups must be refreshed every frame before use, because structural changes
			// since the last frame make them stale.
			this._cfeGraphs.Update(this);
			this._cfeGraphCompletes.Update(this);
			this._cfeActivites.Update(this);
			this._cfeLearnInfos.Update(this);
			this._cfeNode.Update(this);
			// Copying to locals makes the scheduled lambda capture the lookup structs rather than
			// the system instance.
			var cfeNode = this._cfeNode;
			var activities = this._cfeActivites;
			var learnInfos = this._cfeLearnInfos;
			var graphs = this._cfeGraphs;
			var graphCompletes = this._cfeGraphCompletes;
			Entities
				.WithReadOnly(cfeNode)
				.WithReadOnly(activities)
				.WithReadOnly(learnInfos)
				.WithReadOnly(graphs)
				.WithReadOnly(graphCompletes)
				.ForEach((Entity actionEntity, ref ECAction action, in ECActionLearn actionData) => {
					// The target's ECNode element is passed as the character, and the action
					// entity itself is used as the graph entity for the graph lookups.
					var active = cfeNode[action.Target].Element;
					if (HasResultChanged(
							in actionData,
							active,
							actionEntity,
							ref activities,
							ref learnInfos,
							ref graphs,
							ref graphCompletes)) {
						ecb.AddComponent<ECCharacterTimelineResultChanged>(actionEntity);
					}
				}).Schedule();
		}

		private static bool HasResultChanged(
			in ECActionLearn actionData,
			Entity characterEntity,
			Entity actionGraphEntity, 
			ref ComponentDataFromEntity<ECAcademicActivity> activities, 
			ref ComponentDataFromEntity<ECLearnInfo> learnInfos, 
			ref ComponentDataFromEntity<ECGraph> graphs,
			ref ComponentDataFromEntity<ECGraphComplete> graphCompletes) {
			// Without an ECAcademicActivity on the referenced activity entity there is nothing to
			// compare, so no change is reported.
			if (!activities.HasComponent(actionData.ActivityEntity))
				return false;
			var activeLearn = learnInfos[activities[actionData.ActivityEntity].LearnEntity];
			// An action that has not been evaluated reports a change as soon as its module is
			// completed.
			if (learnInfos[activities[actionData.ActivityEntity].LearnEntity].IsModuleCompleted(actionData.ModuleName) && !actionData.Evaluated)
				return true;
			else if (actionData.Evaluated && activeLearn.OptimalSolution.HasValue(actionData.ModuleName) && activeLearn.OptimalSolution.HasComponent(actionData.ModuleName))
			{
				// The score is a set of bit flags: collaboration 1, analysis 2, time 4. For
				// example, a started graph that is complete but has unmet analysis gives 4|1 = 5,
				// and any mismatch with the stored OverallScore counts as a change.
				int analysis = activeLearn.AnalysisRequirementFulfilled(actionData.ModuleName) ? 2 : 0;
				int time = graphs[actionGraphEntity].PositionNormalized > 0 ? 4 : 0;
				int collaboration = graphCompletes.HasComponent(actionGraphEntity) ? 1 : 0;
				int score = time | collaboration | analysis;
				int optimal_score = activeLearn.OptimalSolution.GetComponent(actionData.ModuleName).OverallScore;
				return score != optimal_score;
			}

			return false;
		}
	}

	public class ESActionLearnEnd : ESActionEndSystem, ISystemDebugPauseWithGame {
		protected override void Update(EntityCommandBuffer ecb) {
			Entities
				.WithoutBurst()
				.WithStructuralChanges()
				.ForEach((Entity actionEntity, ref ECAction action) => {
					// The buffer replays these commands in order, so the tag is added before the
					// entity is destroyed.
					ecb.RemoveComponent<ECAction>(actionEntity);
					ecb.RemoveComponent<ECTargetSelectableActionTags>(actionEntity);
					ecb.AddComponent<ECAnimatedActionStructuralChangePending>(actionEntity);
					ecb.DestroyEntity(actionEntity);
				}).Run();
		}
	}
}
