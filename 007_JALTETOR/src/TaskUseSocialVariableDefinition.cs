/*
 * Authoring definition for the social-variable task: it holds per-type source and destination
 * fields, node search and threshold settings and broadcast options, and its CreateBlittable
 * override receives an EDBTaskUseSocialVariable element by ref.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

namespace JALTETOR
{
	[Serializable]
	public class TaskUseSocialVariableDefinition : TaskDefinition<EDBTaskUseSocialVariable>
	{
		public VarType VariableType;
		/// <summary>
		/// SerializeReference makes Unity serialize the object by reference, which lets an
		/// interface-typed field such as IInt hold any implementing class.
		/// </summary>
		[SerializeReference]
		public IInt SourceInt;
		[SerializeReference]
		public IFloat SourceFloat;
		[SerializeReference]
		public IBool SourceBool;
		[SerializeReference]
		public StaticBool Store;
		[SerializeReference]
		public DynamicInt StoreToInt;
		[SerializeReference]
		public DynamicFloat StoreToFloat;
		[SerializeReference]
		public DynamicBool StoreToBool;
		public NodeSearch Breadth;
		public ThresholdType Threshold;
		[SerializeReference]
		public IInt CountThreshold;
		[SerializeReference]
		public StaticString ThresholdEvent;
		[SerializeReference]
		public StaticBool Broadcast;
		[SerializeReference]
		public StaticBool BroadcastDifferent;
		public NodeSearch BroadcastBreadth;

		public override void CreateBlittable(ref EDBTaskUseSocialVariable element, GraphDefinition graph)
		{
		}

		/// <summary>
		/// Returns null, so callers must treat null as meaning no events.
		/// </summary>
		public override List<StaticString> GetEvents()
		{
			return null;
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
