/*
 * Pairs a graph-ending task definition with its buffer element and execution system. TaskEndGraph
 * binds its definition type to EDBTaskEndGraph, which holds the definition UID, the index in the
 * graph and an update timer. ESExecuteTaskEndGraph is the execution system for that element type
 * and keeps a list of entities.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Burst;
using Unity.Burst.Intrinsics;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Jobs;
using Unity.Profiling;
using UnityEngine;

namespace JALTETOR
{
   [global::System.SerializableAttribute]
   public struct EDBTaskEndGraph : global::BELLENO.Core.GOOSE.ITaskComponent, global::Unity.Entities.IBufferElementData, global::BELLENO.Core.Entities.IComponentTimer
   {
      [field: global::UnityEngine.SerializeField]
      [global::Unity.Properties.CreatePropertyAttribute]
      public int DefinitionUID { get; set; } 
      /// <summary>
      /// Always returns false, so a completed task of this kind never reports that it wants to keep
      /// running.
      /// </summary>
      public bool KeepRunningIfComplete { 
      get {return false;} }
      
      [field: global::UnityEngine.SerializeField]
      [global::Unity.Properties.CreatePropertyAttribute]
      public int IdxInGraph { get; set; }
      
      /// <summary>
      /// Has no [field: SerializeField], so Unity does not serialize its value, unlike
      /// DefinitionUID and IdxInGraph.
      /// </summary>
      [global::Unity.Properties.CreatePropertyAttribute]
      public float UpdateTimer { get; set; }
   }
	
	[System.Serializable]
	public class TaskEndGraph : TaskDefinition<EDBTaskEndGraph>
	{
		/// <summary>
		/// The body is empty, so validation adds no task-specific checks or log output, whatever
		/// withRuntimeLog is.
		/// </summary>
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }
	}

	public class ESExecuteTaskEndGraph : ESExecuteTask<EDBTaskEndGraph>
	{
		private List<Entity> _endCommands;

		protected override void UpdateAll()
		{
		}
	}
}
