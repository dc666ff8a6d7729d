/*
 * Declares the buffer element for a game-feature toggle task, holding a definition UID, a graph
 * index and an update timer, and never asking to keep running once complete.
 */
using System;
using Unity.Entities;
using Unity.Properties;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskSetGameFeatureEnabled : ITaskComponent, IBufferElementData, IComponentTimer
	{
		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }

		public bool KeepRunningIfComplete => default(bool);

		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }

		[CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
