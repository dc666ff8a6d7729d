using System;
using System.Collections.Generic;
using UnityEngine;
using BELLENO.Core.Utils;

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
			TaskTree.PreprocessBlittable(graphDefinition);
			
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
			return null;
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
