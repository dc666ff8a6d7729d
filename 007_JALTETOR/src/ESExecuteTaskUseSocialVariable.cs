/*
 * Execution system for EDBTaskUseSocialVariable tasks, built on ESExecuteTask and marked with
 * ISystemPauseWithGame.
 */
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Jobs;
using Unity.Profiling;
using UnityEngine;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	public class ESExecuteTaskUseSocialVariable : ESExecuteTask<EDBTaskUseSocialVariable>, ISystemPauseWithGame
	{
		private BELLENOList<Node> _membersCache;
		private ProfilerMarker _profilerMarker;

		protected override void UpdateAll()
		{
		}

		/// <summary>
		/// The task is passed read-only through in, while control and transition are passed by ref
		/// so writes made here reach the caller's copies.
		/// </summary>
		private void Start(Entity graphEntity, in EDBTaskUseSocialVariable task, ref EDBControlTask control, ref TransitionBlittable transition)
		{
		}
	}
}
