using System;
using System.Collections.Generic;
using UnityEngine;
using BELLENO.Core.Utils;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
	[Serializable]
	public struct StateDefinitionBlittable : IEquatable<StateDefinitionBlittable>
	{
		[field: UnityEngine.SerializeField]
		public int UID { get; private set; }
		
		public TransitionBlittable TransitionOnStateSuccess;
		public TransitionBlittable TransitionOnStateFail;

		public StateDefinitionBlittable(StateDefinition state, GraphDefinition graph)
		{
			// Clears every field first, so both transitions start as default values and only the
			// UID is copied from the state.
			this = default;
			UID = state.ID;
		}

		public bool Equals(StateDefinitionBlittable other)
		{
			return UID == other.UID
			       && TransitionOnStateSuccess.Equals(other.TransitionOnStateSuccess)
			       && TransitionOnStateFail.Equals(other.TransitionOnStateFail);
		}
	}

	[Serializable]
	public class StateDefinition
	{
		public string Name;
		public string Description;
		public string FullSuccessEvent;
		
		[UnityEngine.Serialization.FormerlySerializedAs("Complete One Fail Event")]
		public string CompleteOneFailEvent;

		/// <summary>
		/// Stored unique ID of the state. This must be unique in a graph.
		/// </summary>
		public int ID;

		[SerializeReference]
		public ITaskNode TaskTree;
		public static Vector2 DefaultGraphRect = new Vector2(200.0f, 100.0f);
		/// <summary>
		/// New states get the default graph size, 200 by 100, placed at the origin.
		/// </summary>
		public Rect GraphRect = new Rect(0.0f, 0.0f, DefaultGraphRect.x, DefaultGraphRect.y);
		public StateDefinitionBlittable Blittable; 

		/// <summary>
		/// The state a graph falls back to for an unknown state index: no tasks, no action.
		/// </summary>
		public static readonly StateDefinition SwitchState = new StateDefinition { Name = "Switch" };

		[NonSerialized] public StateActionDefinition ActionDefinition;
		/// <summary>
		/// The tasks that depend on this state, beside those of its own task tree.
		/// </summary>
		[NonSerialized] public List<CoreTaskDefinition> Tasks = new List<CoreTaskDefinition>();
		[NonSerialized] public BlobAssetReference<StateDefinitionBlittable> BlobReference;
		/// <summary>
		/// The graph this state runs as its own, if any.
		/// </summary>
		[NonSerialized] public GraphDefinition SpecificGraphDefinition;

		/// <summary>
		/// Identifies the state's action: states sharing an action share the hash; 0 for none.
		/// </summary>
		public int ActionHash => ActionDefinition == null ? 0 : ActionDefinition.ComponentType.GetHashCode();

		public bool HasStart => TaskTree != null;

		/// <summary>
		/// Set once StartBootstrap has put the state's components on a graph entity.
		/// </summary>
		public bool HasStartBootstrap { get; private set; }

		/// <summary>
		/// Number of task nodes of the state, as of the last UpdateFullTaskCount.
		/// </summary>
		public int FullTaskCount { get; private set; }

		public void AddTypesToList(List<ComponentType> list)
		{
			TaskTree?.AddTypesToList(list);
			if (ActionDefinition != null)
				list.AddRange(ActionDefinition.NodeComponentTypes);
		}

		/// <summary>
		/// Adds the state's task and action components to the entity through the command buffer.
		/// </summary>
		public void StartBootstrap(Unity.Entities.World world, Entity entity, ref EntityCommandBuffer commandBuffer)
		{
			var types = new List<ComponentType>();
			AddTypesToList(types);
			foreach (var type in types)
				commandBuffer.AddComponent(entity, type);
			HasStartBootstrap = true;
		}

		/// <summary>
		/// Sets the controls of the state's tasks back to pending, to run from their first frame.
		/// </summary>
		public void Activate(Unity.Entities.World world, Entity entity)
		{
			if (TaskTree == null || !world.EntityManager.HasBuffer<EDBControlTask>(entity))
				return;
			var uids = new HashSet<int>();
			foreach (var node in GetBreadthFirstList())
				uids.Add(node.UID);
			var controls = world.EntityManager.GetBuffer<EDBControlTask>(entity);
			for (var i = 0; i < controls.Length; i++)
			{
				if (!uids.Contains(controls[i].UID))
					continue;
				var control = controls[i];
				control.Reset(controls);
				controls[i] = control;
			}
		}

		/// <summary>
		/// Puts on the entity the state's task components it does not have yet.
		/// </summary>
		public void InitializeStart(Unity.Entities.World world, ref Entity entity, ref BlobAssetReference<StateDefinitionBlittable> blob)
		{
			var types = new List<ComponentType>();
			AddTypesToList(types);
			foreach (var type in types)
				if (!world.EntityManager.HasComponent(entity, type))
					world.EntityManager.AddComponent(entity, type);
		}

		public void UpdateFullTaskCount(GraphDomain domain, Entity entity)
		{
			FullTaskCount = TaskTree?.CountNodesRecursive() ?? 0;
		}

		/// <summary>
		/// The graph this state runs as its own, or null; the transitions and mount are left as
		/// they are.
		/// </summary>
		public SpecificGraph GetSpecificGraph(GraphDomain domain, Entity entity, ref TransitionBlittable onSuccess, ref TransitionBlittable onFail, ref MountBlittable mount)
		{
			if (SpecificGraphDefinition == null)
				return null;
			return new SpecificGraph
			{
				Definition = SpecificGraphDefinition,
				Blittable = SpecificGraphDefinition.RootBreadthFirst.Blittable
			};
		}
		
		public void ValidateData(GraphDefinition context, bool withRuntimeLog)
		{
		}
		
		/// <summary>
		/// Checks if actions in this state need to have blittable updated
		/// </summary>
		/// <returns> Returns true if mismatch is found </returns>
		public bool CheckBlittableMismatch(GraphDefinition graphDefinition)
		{
			bool foundBlittableMismatch = false;
			// Runs the task tree's preprocess as a side effect; the mismatch result stays false
			// regardless of what it does.
			TaskTree.PreprocessBlittable(graphDefinition, this, GetBreadthFirstList());
			
			return foundBlittableMismatch;
		}
		
		/// <summary>
		/// Runs the internal tasks' PreprocessBlittable method
		/// </summary>
		/// <returns> We updated a task definition from non-blittable to blittable </returns>
		public bool PreprocessBlittable(GraphDefinition graphDefinition)
		{
			bool foundAnyTaskTreePreprocess = false;
			
			return foundAnyTaskTreePreprocess;
		}

		/// <summary>
		/// Performs a breadth first traversal to get a list of nodes from root to bottom
		/// Gets around the issue of recursion not being able to write to an array
		/// </summary>
		public List<ITaskNode> GetBreadthFirstList()
		{
			// The task tree in pre-order, the order its controls take in the graph's buffer.
			var list = new List<ITaskNode>();
			TaskTree?.AppendBreadthFirstList(list, 0);
			return list;
		}

		public void BuildVersionHash(ref List<int> hashList)
		{
			// The breadth-first order fixes the order of UIDs in the hash list, so reordering the
			// traversal changes the resulting version hash.
			var nodes = GetBreadthFirstList();
			for (var i = 0; i < nodes.Count; i++)
			{
				// Every node is cast to ITaskDefinition; a node that is not one gives null here
				// and the UID read below then throws.
				var task = nodes[i] as ITaskDefinition;
				hashList.Add(task.UID);
				for (int j = 0; j < task.Def.Conditions.Count; j++)
				{
					ICondition condition = task.Def.Conditions[j];
					hashList.Add(condition.UID);
				}
				for (int j = 0; j < task.Def.Actions.Count; j++)
				{
					IAction action = task.Def.Actions[j];
					hashList.Add(action.UID);
				}
			}
			// Transitions are hashed after the task, condition and action UIDs, so a change to
			// either transition changes the version hash even when no task changes.
			hashList.Add(Blittable.TransitionOnStateSuccess.GetHashCode());
			hashList.Add(Blittable.TransitionOnStateFail.GetHashCode());
			hashList.Add(ID);
		}
	}
}
