using System;
using System.Collections.Generic;
using UnityEngine;
using BELLENO.Core.Utils;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Logging;

#pragma warning disable CS0659

namespace BELLENO.Core.GOOSE
{
	/// <summary>
	/// A description of a GOOSE graph and all its states, variables and transitions.
	/// </summary>
	public class GraphDefinition : ScriptableObjectWithID, IValidateData
	{
		[field: SerializeField] // Serialized for debugging
		int _versionHash;
		
		public string Name;
		
		public GraphType GraphType;
		public int StartStateID;

		public List<StateDefinition> States;

		[SerializeReference]
		public List<IGraphVar> Variables;

		public List<TransitionDefinition> Transitions;

		public StateDefinition GetStartingState()
		{
			foreach (StateDefinition state in States)
			{
				if (state.ID == StartStateID)
					return state;
			}

			return null;
		}
		
		/// <summary>
		/// Runs the preprocess to make as many task and action definition as possible blittable 
		/// </summary>
		public void PreprocessBlittable()
		{
			for (int index = 0; index < States.Count; index++)
			{
				StateDefinition stateDefinition = States[index];
#if UNITY_EDITOR
				UnityEditor.EditorUtility.SetDirty(this);	
#endif

				bool foundBlittableMismatch = stateDefinition.CheckBlittableMismatch(this);
				
				if (foundBlittableMismatch || !stateDefinition.PreprocessBlittable(this)) 
					continue;
				
				States[index] = stateDefinition; //write back				
			}
		}

		public string ValidationText { get; set; }
		public LogLevel ValidationLevel { get; set; }
		public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
		{
		}

		bool CheckBlittableMismatch()
		{
			bool foundBlittableMismatch = false;
			return foundBlittableMismatch;
		}

		public int VersionHash => _versionHash;

		public void UpdateVersionHash()
		{
			_versionHash = VersionHashUtil.GetVersionHash(State => State.ID, 
				States, new int[] { ID }, new int[] { StartStateID });
		}

		public static TransitionBlittable DefaultTransition(int eventHash) => 
			new(-1, 1.0f, eventHash, new StaticString(GooseConsts.Events.EndOfUpdateString));
		

		public TransitionBlittable GetTransitionBlittable(string ev, int fromStateUID)
			=> GetTransitionBlittable(ev.GetStableHash(), fromStateUID);

		public TransitionBlittable GetTransitionBlittable(StaticString ev, ITaskDefinition task)
			=> GetTransitionBlittable(ev.RuntimeHash, task.UID);

		public TransitionBlittable GetTransitionBlittable(string ev, ITaskDefinition task)
			=> GetTransitionBlittable(ev.GetStableHash(), task.UID);

		public TransitionBlittable GetTransitionBlittable(int eventHash, int fromStateUID)
		{
			for (int i = 0; i < States.Count; i++)
			{
				StateDefinition stateDefinition = States[i];
				if (stateDefinition.ID != fromStateUID)
					continue;
				
				if (eventHash == stateDefinition.FullSuccessEvent.GetStableHash())
					return stateDefinition.Blittable.TransitionOnStateSuccess;

				return stateDefinition.Blittable.TransitionOnStateFail;
			}
			
			return default;
		}
	}
}
