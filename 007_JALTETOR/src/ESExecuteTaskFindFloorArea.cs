/*
 * Picks a floor area for each find-floor-area task that is ready, on every graph entity, and
 * stores that area's entity back into the task. UpdateAll walks the task buffers on the main
 * thread. For each ready task it reads the campus and the position from the entity the task
 * currently holds, and passes them to Start. Start keeps only the enterable areas and chooses one
 * by the task's SelectMethod. The candidates live in a static list that Start fills and
 * GetInstance and GetWeightedInstance then read, so those calls must stay in that order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
	public class ESExecuteTaskFindFloorArea : BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskFindFloorArea>, BELLENO.Core.ISystemPauseWithGame
	{
		/// <summary>
		/// Read-only transform lookup. UpdateAll takes a new one each update rather than reusing
		/// the one from OnCreate.
		/// </summary>
		private ComponentDataFromEntity<ECTransform> _cfeTransform;
		private CFECanEnterRoom _cfeCanEnter;
		/// <summary>
		/// Shared by every call and every instance of the system. Start clears and refills it
		/// before each selection, so its contents hold only within one Start call.
		/// </summary>
		private static readonly List<FloorAreaInstance> _cacheAreas = new List<FloorAreaInstance>(32);
		/// <summary>
		/// Maps each candidate first to its score, then to its normalized weight. Each area may
		/// appear only once among the candidates, since Dictionary.Add throws on a repeated key.
		/// </summary>
		private static Dictionary<FloorAreaInstance, float> _weightedCacheDict = new Dictionary<FloorAreaInstance, float>();

		protected override void OnCreate()
		{
			base.OnCreate();
			_cfeTransform = GetComponentDataFromEntity<ECTransform>(true);
			_cfeCanEnter = new CFECanEnterRoom(this);
		}

		protected override void UpdateAll()
		{
			_cfeTransform = GetComponentDataFromEntity<ECTransform>(true);
			var transformComponents = _cfeTransform;
			var roomFromEntity = _cfeCanEnter;
			// WithoutBurst().Run() keeps this on the main thread, which the managed CampusState
			// fetch through EntityManager needs.
			Entities.ForEach((Entity graphEntity, ref BELLENO.Core.GOOSE.ECGraph graph, ref DynamicBuffer<BELLENO.Core.GOOSE.EDBControlTask> taskControls, ref DynamicBuffer<EDBTaskFindFloorArea> tasks) =>
			{
				for (int i = 0; i < tasks.Length; i++)
				{
					var task = tasks[i];
					// Only tasks that the evaluator marks ready this tick are started, and only
					// those get their task and control written back.
					if (BELLENO.Core.GOOSE.Evaluator.ReadyForExecution(ref task, ref taskControls, graph.DeltaTicks, BELLENO.Core.GOOSE.StateResult.Executing, out var control))
					{
						// The entity held in StoreFloorAreaTo supplies both the campus and the
						// search position, and Start may then overwrite it with the chosen area.
						var campus = EntityManager.GetComponentObject<CampusState>(task.StoreFloorAreaTo.StaticValue);
						var position = transformComponents[task.StoreFloorAreaTo.StaticValue].Position;
						Start(graphEntity, ref graph, ref task, ref control, campus, position, roomFromEntity);
						taskControls[i] = control;
						tasks[i] = task;
					}
				}
			}).WithoutBurst().Run();
		}

		private static void Start(Entity graphEntity, [In] ref BELLENO.Core.GOOSE.ECGraph ecGraph, [In] ref EDBTaskFindFloorArea task, ref BELLENO.Core.GOOSE.EDBControlTask control, CampusState campus, float3 position, CFECanEnterRoom cfeEnterRoom)
		{
			switch (task.Method)
			{
			// Takes the first enterable area in FloorAreas order. The inner break leaves only the
			// loop, and if no area qualifies, control.Result keeps the value the evaluator gave
			// it.
			case SelectMethod.First:
			{
				for (int i = 0; i < campus.FloorAreas.Count; i++)
				{
					FloorAreaInstance areaInstance = campus.FloorAreas[i];
					// An area counts as enterable when it has no ECCanEnterRoom component, or when
					// that component's value tests true.
					if (!cfeEnterRoom.HasComponent(areaInstance.Entity) || cfeEnterRoom.GetComponentDataFromEntity<ECCanEnterRoom>()[areaInstance.Entity])
					{
						task.StoreFloorAreaTo.StaticValue = areaInstance.Entity;
						control.Result = BELLENO.Core.GOOSE.StateResult.FinishedWithSuccess;
						break;
					}
				}
				break;
			}
			case SelectMethod.Closest:
			case SelectMethod.Random:
			case SelectMethod.WeightedRandom:
			case SelectMethod.FurthestFromOccupants:
			case SelectMethod.MostPopularArea:
			case SelectMethod.GooseCheck:
			{
				_cacheAreas.Clear();
				for (int i = 0; i < campus.FloorAreas.Count; i++)
				{
					FloorAreaInstance areaInstance = campus.FloorAreas[i];
					if (!cfeEnterRoom.HasComponent(areaInstance.Entity) || cfeEnterRoom.GetComponentDataFromEntity<ECCanEnterRoom>()[areaInstance.Entity])
					{
						_cacheAreas.Add(areaInstance);
					}
				}
				// Returns null when no area passed the filter, and then the task and its result
				// are left unchanged.
				FloorAreaInstance instance = GetInstance(task.Method, position);
				if (instance != null)
				{
					task.StoreFloorAreaTo.StaticValue = instance.Entity;
					control.Result = BELLENO.Core.GOOSE.StateResult.FinishedWithSuccess;
				}
				break;
			}
			}
		}

		private static FloorAreaInstance GetInstance(SelectMethod method, float3 position)
		{
			if (_cacheAreas.Count == 0)
			{
				return null;
			}
			// Only Random and WeightedRandom vary the choice; the other listed methods return the
			// first candidate. Random.Range with ints excludes the upper bound, so the index is
			// always in range.
			return method switch
			{
				SelectMethod.WeightedRandom => GetWeightedInstance(position), 
				SelectMethod.FurthestFromOccupants => _cacheAreas[0], 
				SelectMethod.MostPopularArea => _cacheAreas[0], 
				SelectMethod.Closest => _cacheAreas[0], 
				SelectMethod.GooseCheck => _cacheAreas[0], 
				SelectMethod.Random => _cacheAreas[UnityEngine.Random.Range(0, _cacheAreas.Count)], 
				_ => null, 
			};
		}

		private static FloorAreaInstance GetFastestInstance(float3 position)
		{
			return _cacheAreas[0];
		}

		private static FloorAreaInstance GetWeightedInstance(float3 position)
		{
			_weightedCacheDict.Clear();
			// Both curves come from the ability balance settings and are rebuilt on each call.
			SimpleCurveEvaluator distanceCurve = new SimpleCurveEvaluator(BELLENO.Core.Game.sm.abilityBalance.npcSpawnWeightDistanceCurve);
			SimpleCurveEvaluator timeCurve = new SimpleCurveEvaluator(BELLENO.Core.Game.sm.abilityBalance.npcSpawnWeightTimeCurve);
			float minScore = float.MaxValue;
			float maxScore = float.MinValue;
			foreach (FloorAreaInstance cacheArea in _cacheAreas)
			{
				float distanceWeight = distanceCurve.Evaluate(math.distance(position, (float3)cacheArea.Position));
				float timeWeight = timeCurve.Evaluate((float)(BELLENO.Core.GOOSE.GraphUtility.runningTime - cacheArea.TimeSinceHumanSeen));
				// A zero from either curve makes the whole score zero.
				float score = distanceWeight * timeWeight;
				_weightedCacheDict.Add(cacheArea, score);
				minScore = math.min(minScore, score);
				maxScore = math.max(maxScore, score);
			}
			// Covers a single candidate as well as equal scores, and avoids dividing by zero
			// below.
			if (minScore == maxScore)
			{
				return _cacheAreas[UnityEngine.Random.Range(0, _cacheAreas.Count)];
			}
			foreach (FloorAreaInstance cacheArea in _cacheAreas)
			{
				// Rescales the scores to 0..1. Scores 0.2, 0.5 and 0.8 become 0, 0.5 and 1, so the
				// lowest-scoring area gets weight 0.
				_weightedCacheDict[cacheArea] = (_weightedCacheDict[cacheArea] - minScore) / (maxScore - minScore);
			}
			float totalWeight = 0f;
			foreach (KeyValuePair<FloorAreaInstance, float> item in _weightedCacheDict)
			{
				totalWeight += item.Value;
			}
			// This is a roulette pick over a total of totalWeight. With weights 0, 0.5 and 1, a
			// roll of 0.6 selects the third area.
			float roll = (UnityEngine.Random.value * totalWeight);
			foreach (KeyValuePair<FloorAreaInstance, float> item2 in _weightedCacheDict)
			{
				roll -= item2.Value;
				// If Random.value is 0, roll is 0, and the first entry is returned even when its
				// weight is 0.
				if (roll <= 0f)
				{
					return item2.Key;
				}
			}
			// This is reached only if rounding leaves roll above zero after every weight has been
			// subtracted.
			return null;
		}
	}
}
