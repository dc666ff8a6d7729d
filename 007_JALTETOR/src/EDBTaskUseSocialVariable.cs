/*
 * Declares a dynamic buffer task element holding two node-search breadths, a threshold kind and
 * count, and a variable type. Alongside these it holds int, float and bool source slots, a Store
 * flag with matching int, float and bool targets, a transition, and two broadcast flags.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{

	[System.Serializable]
	public struct EDBTaskUseSocialVariable : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public BELLENO.Core.GOOSE.SNodeSearch Breadth;

		public ThresholdType Threshold;

		public BELLENO.Core.GOOSE.IntBlittable CountThreshold;

		/// <summary>
		/// Each source and store target comes in one slot per type, so three slots sit side by side
		/// for each.
		/// </summary>
		public BELLENO.Core.GOOSE.VarType VariableType;

		public BELLENO.Core.GOOSE.IntBlittable SourceInt;

		public BELLENO.Core.GOOSE.FloatBlittable SourceFloat;

		public BELLENO.Core.GOOSE.BoolBlittable SourceBool;

		public bool Store;

		public BELLENO.Core.GOOSE.IntBlittable StoreToInt;

		public BELLENO.Core.GOOSE.FloatBlittable StoreToFloat;

		public BELLENO.Core.GOOSE.BoolBlittable StoreToBool;

		public BELLENO.Core.GOOSE.TransitionBlittable ThresholdTransition;

		public bool Broadcast;

		public bool BroadcastDifferent;

		public BELLENO.Core.GOOSE.SNodeSearch BroadcastBreadth;

		[CreateProperty]
		[field: SerializeField]
		public int DefinitionUID { get; set; }

		/// <summary>
		/// Returns the default of bool, so it is false for every instance.
		/// </summary>
		public bool KeepRunningIfComplete => default(bool);

		[CreateProperty]
		[field: SerializeField]
		public int IdxInGraph { get; set; }

		/// <summary>
		/// This has no field-level SerializeField, so only DefinitionUID and IdxInGraph keep their
		/// backing fields in Unity serialization.
		/// </summary>
		[CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
