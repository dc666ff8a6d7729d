/*
 * Authoring data for a patient-spawn task is turned into a buffer element. TaskSpawnPatient holds
 * the editor-set values, and CreateBlittable copies the subgraph ID, the four arrival method IDs
 * and the random flag into an EDBTaskSpawnPatient element, which the graph runtime reads.
 */
using Unity.Collections;
using Unity.Entities;
using System;

using Unity.Transforms;
using Unity.Mathematics;

using BELLENO.Core;
using BELLENO.Core.GOOSE;
using UnityEngine.AddressableAssets;
using UnityEngine.Serialization;
using UnityEngine;
using BELLENO.Core.Entities;


namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskSpawnPatient : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public int PatientVistorDefinitionID; //Subgraph Definition UID, KEEP THE SAME ORDER AS GOOSE DEFINITION
		/// <summary>
		/// The four arrival method IDs are separate int fields, which keeps the element unmanaged
		/// as a dynamic buffer element must be.
		/// </summary>
		public int ArrivalMethodID1;
		public int ArrivalMethodID2;
		public int ArrivalMethodID3;
		public int ArrivalMethodID4;
		public bool UseRandomArrivalMethods;

		public bool KeepRunningIfComplete => true;
		// ITaskComponent Interface
		[field: SerializeField] public int DefinitionUID { get; set; } //Needed for CalviZa. 
			
		// ICycleData Interface
		[field: SerializeField] public int IdxInGraph { get; set; }

		// IComponentTimer Interface
		public float UpdateTimer { get; set; }
	}

	[Serializable]
	public class TaskSpawnPatient : TaskDefinition<EDBTaskSpawnPatient>
	{

		/// <summary>
		/// CreateBlittable never copies Target, so it has no counterpart in the runtime element.
		/// </summary>
		[SerializeReference] public DynamicEntity_Character Target;

		[SerializeField] public int PatientVistorDefinitionID; //Subgraph Definition UID
		public int ArrivalMethodID1;
		public int ArrivalMethodID2;
		public int ArrivalMethodID3;
		public int ArrivalMethodID4;
		[SerializeField] public bool UseRandomArrivalMethods;

		/// <summary>
		/// If a field is added to both types, it must also be copied here, or the runtime element
		/// keeps its default of 0 or false.
		/// </summary>
		public override void CreateBlittable(ref EDBTaskSpawnPatient element, GraphDefinition graph)
		{
			element.PatientVistorDefinitionID = PatientVistorDefinitionID;
			element.ArrivalMethodID1 = ArrivalMethodID1;
			element.ArrivalMethodID2 = ArrivalMethodID2;
			element.ArrivalMethodID3 = ArrivalMethodID3;
			element.ArrivalMethodID4 = ArrivalMethodID4;
			element.UseRandomArrivalMethods = UseRandomArrivalMethods;
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{

		}
	}
}
