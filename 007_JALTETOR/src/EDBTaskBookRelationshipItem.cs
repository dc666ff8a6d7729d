/*
 * Holds a Unity Entities buffer element for one task, a serializable definition that authors it,
 * and an execution system typed on that element. The element stores two blittable entity
 * references, a success and a fail transition, serialized identity fields and a timer. The
 * definition keeps the same two references as objects serialized by reference, and the system
 * class is parameterized on the element type.
 */
using System;
using System.Collections.Generic;
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using BELLENO.Core.Entities;

namespace JALTETOR {
   [Serializable]
   public struct EDBTaskBookRelationshipItem : ITaskComponent, IBufferElementData, IComponentTimer {
      public EntityBlittable StoreItem;
      public EntityBlittable StoreInteraction;
      public TransitionBlittable TransitionOnSuccess;
      public TransitionBlittable TransitionOnFail;

      /// <summary>
      /// The field: target puts SerializeField on the property's backing field, so Unity serializes
      /// the auto-property's value.
      /// </summary>
      [field: SerializeField]
      [CreateProperty]
      public int DefinitionUID {
         get;
         set;
      }

      /// <summary>
      /// Reads as false on every element, since default for bool is false.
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
   public class TaskBookRelationshipItemDefinition : TaskDefinition<EDBTaskBookRelationshipItem> {
      [SerializeReference]
      public DynamicEntity StoreItem;
      [SerializeReference]
      public DynamicEntity_Interaction StoreInteraction;

      /// <summary>
      /// As shown, the element passed by ref is left unchanged.
      /// </summary>
      public override void CreateBlittable(ref EDBTaskBookRelationshipItem element, GraphDefinition graph) {
      }

      public override List<StaticString> GetEvents() {
         // Callers receive null, not an empty list.
         return null;
      }

      protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) {
      }
   }

   public class ESExecuteTaskBookRelationshipItem : ESExecuteTask<EDBTaskBookRelationshipItem>, ISystemPauseWithGame {
      protected override void UpdateAll() {
      }

      /// <summary>
      /// Control and transition come by ref, so writes here reach the caller's copies; task and
      /// graph arrive read-only through in.
      /// </summary>
      private static void Start(Entity graphEntity, in ECGraph ecGraph, in EDBTaskBookRelationshipItem task, ref EDBControlTask control, ref TransitionBlittable transition) {
      }
   }
}
