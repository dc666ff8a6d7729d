/*
 * Defines a buffer element that records a task's definition UID, its index in the graph and an
 * update timer, together with the execution system for that element type. The system also
 * implements ISystemPauseWithGame and keeps a list of pending campus-event entries.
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

namespace JALTETOR
{
   [global::System.SerializableAttribute]
   public struct EDBTaskEndCampusEvent : global::BELLENO.Core.GOOSE.ITaskComponent, global::Unity.Entities.IBufferElementData, global::BELLENO.Core.Entities.IComponentTimer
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
      /// Unlike the two properties above, this one has no [field: SerializeField], so Unity does
      /// not serialize its value with the other data.
      /// </summary>
      [global::Unity.Properties.CreatePropertyAttribute]
      public float UpdateTimer { get; set; }

   }

	public class ESExecuteTaskEndCampusEvent : ESExecuteTask<EDBTaskEndCampusEvent>, ISystemPauseWithGame
	{
		/// <summary>
		/// Holds a single CampusEventInstance reference for each entry in _end.
		/// </summary>
		private class DelayedEnd
		{
			public CampusEventInstance CampusEvent;
		}

		private List<DelayedEnd> _end;

		protected override void UpdateAll()
		{
		}
	}
}
