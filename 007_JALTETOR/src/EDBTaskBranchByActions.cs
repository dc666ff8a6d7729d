/*
 * Holds a task buffer element with a success and a fail transition and a reference to a shared
 * blob, plus a definition that authors it from a list of action types. The definition implements
 * ITaskDefinitionBlob, so SetBlob is the hook for filling a TaskBranchByActionsBlob through a
 * BlobBuilder.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using BELLENO.Core.Entities;

namespace JALTETOR {
   [Serializable]
   public struct EDBTaskBranchByActions : ITaskComponent, IBufferElementData, IComponentTimer {
      public TransitionBlittable TransitionSuccess;
      public TransitionBlittable TransitionFail;
      /// <summary>
      /// Blob asset data is immutable and can be shared by many elements; the reference is only
      /// valid while that blob asset is alive.
      /// </summary>
      public BlobAssetReference<TaskBranchByActionsBlob> SharedJobBlob;

      [field: SerializeField]
      [CreateProperty]
      public int DefinitionUID {
         get;
         set;
      }

      /// <summary>
      /// Always false, the default value of bool.
      /// </summary>
      public bool KeepRunningIfComplete {
         get => default;
      }

      [field: SerializeField]
      [CreateProperty]
      public int IdxInGraph {
         get;
         set;
      }

      [CreateProperty]
      public float UpdateTimer {
         get;
         set;
      }
   }

   [Serializable]
   public class TaskBranchByActionsDefinition : TaskDefinition<EDBTaskBranchByActions>, ITaskDefinitionBlob<TaskBranchByActionsBlob> {
      public List<ActionType> Picks;

      public override void CreateBlittable(ref EDBTaskBranchByActions element, GraphDefinition graph) {
      }

      protected override void AppendBlittable(ref EDBTaskBranchByActions element, Graph graph) {
      }

      /// <summary>
      /// The blob comes by ref because blob structs must be written in place inside the builder's
      /// memory.
      /// </summary>
      public void SetBlob(ref TaskBranchByActionsBlob blob, BlobBuilder builder, Graph graph) {
      }

      public override List<StaticString> GetEvents() {
         // Callers receive null, not an empty list.
         return null;
      }

      protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) {
      }
   }
}
