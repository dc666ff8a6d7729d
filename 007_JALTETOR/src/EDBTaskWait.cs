/*
 * Buffer element holding one wait task's runtime data: the transition for when the wait is
 * reached, the configured and remaining time, graph and definition identifiers, and a timer value.
 */
using System;
using I2.Loc;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskWait : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public TransitionBlittable TransitionWhenReached;
		public FloatBlittable Time;
		public float RemainingTime;

		[CreateProperty]
		[field: SerializeField]
		public int DefinitionUID { get; set; }

		public bool KeepRunningIfComplete
		{
			get
			{
				// Fixed at false for every instance of this task.
				return false;
			}
		}

		[CreateProperty]
		[field: SerializeField]
		public int IdxInGraph { get; set; }

		[CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
