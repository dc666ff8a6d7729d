/*
 * The runtime buffer element for a room-targeted graph task. It carries a blittable room
 * reference, plus the definition id, graph index and update timer that its task interfaces expose.
 */
using System;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	[System.Serializable]
	public struct EDBTaskCheeseballScoreboardReset : ITaskComponent, IBufferElementData, IComponentTimer
	{
		/// <summary>
		/// Set from the authoring location in TaskCheeseballScoreboardReset.CreateBlittable.
		/// </summary>
		public EntityBlittable TargetRoom;

		//*************************************************************
		//* Components and Data
		//*************************************************************

		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }

		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }

		[CreateProperty]
		public float UpdateTimer { get; set; }

		public bool KeepRunningIfComplete => false;
	}
}
