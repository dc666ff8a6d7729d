/*
 * Links an authoring definition, a blittable buffer element and an executing system for one graph
 * task. The definition holds Unity-serialized polymorphic value sources. Deriving from
 * TaskDefinition<EDBTaskSetRationedVariable> binds it to the struct that CreateBlittable receives
 * by ref. As an IBufferElementData, the struct lives in dynamic buffers on entities, and
 * ESExecuteTaskSetRationedVariable is typed on that same element.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Unmanaged counterpart of the definition: SNodeSearch, the Blittable wrappers and
	/// TransitionBlittable take the place of NodeSearch, the interface sources and the
	/// PickEvent/AltEvent strings.
	/// </summary>
	[Serializable]
	public struct EDBTaskSetRationedVariable : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public SNodeSearch Breadth;

		public int PickCount;

		public VarType VariableType;

		public IntBlittable PickInt;

		public IntBlittable AltInt;

		public FloatBlittable PickFloat;

		public FloatBlittable AltFloat;

		public BoolBlittable PickBool;

		public BoolBlittable AltBool;

		public IntBlittable StoreToInt;

		public FloatBlittable StoreToFloat;

		public BoolBlittable StoreToBool;

		public TransitionBlittable PickTransition;

		public TransitionBlittable AltTransition;

		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID
		{
			get;
			set;
		}

		public bool KeepRunningIfComplete => false;

		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph
		{
			get;
			set;
		}

		[CreateProperty]
		public float UpdateTimer
		{
			get;
			set;
		}
	}

	[Serializable]
	public class TaskSetRationedVariableDefinition : TaskDefinition<EDBTaskSetRationedVariable>
	{
		public NodeSearch Breadth;

		/// <summary>
		/// SerializeReference lets Unity store polymorphic objects, so interface fields such as
		/// PickInt can hold any implementation of their interface.
		/// </summary>
		[SerializeReference]
		public StaticInt PickCount;

		public VarType VariableType;

		[SerializeReference]
		public IInt PickInt;

		[SerializeReference]
		public IInt AltInt;

		[SerializeReference]
		public IFloat PickFloat;

		[SerializeReference]
		public IFloat AltFloat;

		[SerializeReference]
		public IBool PickBool;

		[SerializeReference]
		public IBool AltBool;

		[SerializeReference]
		public DynamicInt StoreToInt;

		[SerializeReference]
		public DynamicFloat StoreToFloat;

		[SerializeReference]
		public DynamicBool StoreToBool;

		[SerializeReference]
		public StaticString PickEvent;

		[SerializeReference]
		public StaticString AltEvent;

		public override void CreateBlittable(ref EDBTaskSetRationedVariable element, GraphDefinition graph)
		{
		}

		public override List<StaticString> GetEvents()
		{
			return null;
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}

	public class ESExecuteTaskSetRationedVariable : ESExecuteTask<EDBTaskSetRationedVariable>
	{
		private BELLENOList<Node> _membersCache;

		protected override void UpdateAll()
		{
		}

		/// <summary>
		/// The task arrives read-only through in, while control and transition are ref, so writes
		/// reach the caller's storage.
		/// </summary>
		private void Start(Entity graphEntity, in EDBTaskSetRationedVariable task, ref EDBControlTask control, ref TransitionBlittable transition)
		{
		}
	}
}
