using System;
using System.Collections.Generic;
using System.Linq;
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

		/// <summary> The skeleton graph this graph runs on; null in the interaction builder. </summary>
		public GraphDefinition SkeletonGraph;

		/// <summary>
		/// The graph that runs on the given entity, null when it runs none.
		/// </summary>
		public Graph this[Unity.Entities.Entity graphEntity]
		{
			get
			{
				var entityManager = (LoadWorld ?? Unity.Entities.World.DefaultGameObjectInjectionWorld).EntityManager;
				return entityManager.HasComponent<Graph>(graphEntity) ? entityManager.GetComponentObject<Graph>(graphEntity) : null;
			}
		}

		// The world the graph was loaded into and its main graph entity there.
		[NonSerialized] public Unity.Entities.World LoadWorld;
		[NonSerialized] public Unity.Entities.Entity MainGraphEntity;

		private GraphContext _context;

		public GraphContext Context => _context ??= new GraphContext(this);

		/// <summary>
		/// The actor the graph runs on; null when it runs on none.
		/// </summary>
		public ActorReference IsOnActor;

		public GraphVariableTree VariableTree = new GraphVariableTree();

		/// <summary>
		/// Index of each variable by its name hash.
		/// </summary>
		public Dictionary<int, int> VarIndices
		{
			get
			{
				var indices = new Dictionary<int, int>();
				for (var i = 0; i < (Variables?.Count ?? 0); i++)
					indices[GraphVar.GenerateNameHash(Variables[i])] = i;
				return indices;
			}
		}

		/// <summary>
		/// The node and every node under it, parents before children.
		/// </summary>
		public BELLENOList<Node> GetNodes(Node root)
		{
			var nodes = new BELLENOList<Node>();
			nodes.Add(root);
			root.RecursiveListChildren(nodes);
			return nodes;
		}

		/// <summary>
		/// The state last handed in by SetActiveState.
		/// </summary>
		public StateDefinition ActiveState { get; private set; }

		public void SetActiveState(GraphDomain domain, Unity.Entities.Entity entity, int stateIndex)
		{
			ActiveState = stateIndex >= 0 && stateIndex < States.Count ? States[stateIndex] : StateDefinition.SwitchState;
		}

		/// <summary>
		/// Identifies the asset and its version: save data restores only onto the same hash.
		/// </summary>
		public int AssetHash => unchecked(Name.GetStableHash() * 31 + VersionHash);

		// Events queued on the definition, started with every graph restored from it, and the
		// queue component it hands to those graphs.
		[NonSerialized] public List<StartEvent> mEventQueue = new List<StartEvent>();
		[NonSerialized] public ECEventQueue mECEventQueue = new ECEventQueue();

		[NonSerialized] private Decorator _rootBreadthFirst;

		/// <summary>
		/// Root of the graph's task tree: a sequence over the task tree of every state.
		/// </summary>
		public Decorator RootBreadthFirst => _rootBreadthFirst ??= new DecoratorSequence
		{
			Children = States.Where(state => state.TaskTree != null).Select(state => state.TaskTree).ToList()
		};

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

		/// <summary>
		/// Records a validation error of this graph and writes it to the log.
		/// </summary>
		public void LogError(string message)
		{
			ValidationText = message;
			ValidationLevel = LogLevel.Error;
			Debug.LogError($"{Name}: {message}");
		}

		/// <summary>
		/// Records a validation error that the given task definition found.
		/// </summary>
		public void RegisterError(object source, string message) => LogError($"{source?.GetType().Name} {message}");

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

		/// <summary>
		/// Indices of the graph's state nodes.
		/// </summary>
		public class NodeIndices : List<int>
		{
			/// <summary>
			/// The node index at position i.
			/// </summary>
			public int GetAtAsIterator(int i) => this[i];
		}

		/// <summary>
		/// The states whose success or fail event is the given event.
		/// </summary>
		public List<StateDefinition> GetStatesWithEvent(StaticString ev)
		{
			List<StateDefinition> result = new List<StateDefinition>();
			string name = ev?.Get();
			if (States == null || string.IsNullOrEmpty(name))
				return result;
			foreach (StateDefinition state in States)
			{
				if (state.FullSuccessEvent == name || state.CompleteOneFailEvent == name)
					result.Add(state);
			}
			return result;
		}

		/// <summary>
		/// The indices of the state nodes that hold the task, in their task tree or among their tasks.
		/// </summary>
		public NodeIndices GetStateNodeIndicesContaining(CoreTaskDefinition task)
		{
			NodeIndices result = new NodeIndices();
			if (States == null)
				return result;
			for (int i = 0; i < States.Count; i++)
			{
				StateDefinition state = States[i];
				if ((object)state.TaskTree == task || state.Tasks.Contains(task))
					result.Add(i);
			}
			return result;
		}

		/// <summary>
		/// The ID of the state node at the index.
		/// </summary>
		public int GetNodeIDAsInt(int nodeIndex) => States[nodeIndex].ID;

		/// <summary>
		/// The name of the state node at the index.
		/// </summary>
		public string GetNodeName(int nodeIndex) => States[nodeIndex].Name;
	}
}
