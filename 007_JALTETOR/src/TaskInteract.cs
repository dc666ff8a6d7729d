/*
 * Declares the phase enum, runtime buffer element and save struct for an interaction task. The
 * element holds a target entity, an optional stored index and animation parameter, search
 * parameters with a refresh frame count, success and fail transitions, a log level for failures,
 * and flags for staying in the interaction graph or social group. Its phase fields track and bound
 * progress. TaskInteractSaveData keeps the graph index, phase and an int ID.
 */
using System;
using Unity.Entities;
using Unity.Entities.UniversalDelegates;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;

using EntityBlittable = BELLENO.Core.GOOSE.EntityBlittable;
using Unity.Mathematics;
using System.Runtime.CompilerServices;
using Unity.Jobs;
using Unity.Profiling;
using UnityEngine.Rendering;
using BELLENO.Core;
using BELLENO.Core.Logging;

namespace JALTETOR
{
	/// <summary>
	/// Stored as one byte; StartInteraction is 0, so a zero-filled element or save struct begins
	/// there, and the rest follow as 1 to 3.
	/// </summary>
	public enum TaskInteractPhase : byte
	{
		StartInteraction = 0,
		MoveToDestination,
		DoAnim,
		Success
	}

	#region Definition
	[Serializable]
	[EntityComponent(isAbstract: false)]
	public partial struct EDBTaskInteract : ITaskComponent, IBufferElementData
	{
		public bool KeepRunningIfComplete => false;
		public int IdxInGraph { get; set; }
		public float UpdateTimer { get; set; }
		public int DefinitionUID { get; set; }

		public EntityBlittable Target;
		public IntBlittable StoreOptionalIndex;
		public AnimIntParamBlittable AnimOptionalID;
		public TransitionBlittable TransitionOnSuccess;
		public TransitionBlittable TransitionOnFail;
		public GooseToSearchInteractionBurst.TaskParams SearchParams;
		public int SearchRefreshFrameCount;
		public bool ItemSetToDiscard;
		/// <summary>
		/// These bounds share the enum with CurrentPhase, so they compare by phase order.
		/// </summary>
		public TaskInteractPhase DoUntilPhase;
		public TaskInteractPhase SuccessAtPhase;
		public LogLevel TreatFailAs;
		public bool StayInInteractionGraph;
		public bool StayInInteractionSocialGroup;
		public TaskInteractPhase CurrentPhase;
		public bool BookRequested;
	}

	public struct TaskInteractSaveData : ITaskSaveData
	{
		public int _idxInGraph;
		public TaskInteractPhase CurrentPhase;
		public int OriginalLastStartedID;
		/// <summary>
		/// Reads and writes the public _idxInGraph field directly, with no check on the value.
		/// </summary>
		public int IdxInGraph
		{
			get => _idxInGraph;
			set
			{
				_idxInGraph = value;
			}
		}
	}
	#endregion //##Definition
}
