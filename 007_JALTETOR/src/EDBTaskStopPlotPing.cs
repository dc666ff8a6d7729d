/*
 * Buffer element for one stop-plot-ping task, carrying the definition UID and graph index that
 * Unity saves, plus an unsaved update timer.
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
	public struct EDBTaskStopPlotPing : ITaskComponent, IBufferElementData, BELLENO.Core.Entities.IComponentTimer
	{
		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }
	
		/// <summary>
		/// Fixed at false: a completed task of this kind is not kept running.
		/// </summary>
		public bool KeepRunningIfComplete => false;
			
		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }
	
		[CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
