/*
 * Buffer element describing one stop-ping task in a graph, with identity fields Unity serializes
 * and a timer it does not.
 */
using System.Diagnostics.CodeAnalysis;
using Unity.Entities;
using Unity.Properties;
using BELLENO.Core.GOOSE;
using Unity.Profiling;
using UnityEngine;
namespace JALTETOR
{
	[System.Serializable]
	public struct EDBTaskStopPing : ITaskComponent, IBufferElementData, BELLENO.Core.Entities.IComponentTimer
	{
		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }
	
		/// <summary>
		/// Constant false, so a completed task is never kept running.
		/// </summary>
		public bool KeepRunningIfComplete => false;
			
		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }
	
		[CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
