/*
 * Buffer element for an enable-advisor-triggers task; it has the same fields as the clear-all
 * element and carries no trigger data of its own.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskEnableAdvisorTriggers : ITaskComponent, IBufferElementData, IComponentTimer
	{
		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID
		{
			get;
			set;
		}
		/// <summary>
		/// A constant false for every instance.
		/// </summary>
		public bool KeepRunningIfComplete => false;
		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph
		{
			get;
			set;
		}
		/// <summary>
		/// Only this property lacks SerializeField, so its value is not kept by Unity
		/// serialization.
		/// </summary>
		[CreateProperty]
		public float UpdateTimer
		{
			get;
			set;
		}
	}
}
