/*
 * Buffer element for one unreward task in a graph. It stores its definition UID, its index in the
 * graph and an update timer.
 */
using System;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskUnreward : ITaskComponent, IBufferElementData, IComponentTimer
	{
		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }
		/// <summary>
		/// This property is true for every instance, so the task keeps running after it completes.
		/// </summary>
		public bool KeepRunningIfComplete => true;
		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }
		[CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
