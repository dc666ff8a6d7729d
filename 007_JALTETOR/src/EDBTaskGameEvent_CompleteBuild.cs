using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Runtime buffer element of the game-event task that waits for a build to complete.
	/// </summary>
	[Serializable]
	public struct EDBTaskGameEvent_CompleteBuild : IEDBTaskGameEvent_Base
	{
		/// <summary>
		/// Always false, so the task stops running once it has completed.
		/// </summary>
		public bool KeepRunningIfComplete => false;

		[CreateProperty]
		[field: SerializeField]
		public int IdxInGraph { get; set; }

		[CreateProperty]
		public float UpdateTimer { get; set; }

		[CreateProperty]
		[field: SerializeField]
		public int DefinitionUID { get; set; }

		public bool Triggered { get; set; }

		[field: SerializeField]
		public TransitionBlittable TransitionWhenTrue { get; set; }
	}
}
