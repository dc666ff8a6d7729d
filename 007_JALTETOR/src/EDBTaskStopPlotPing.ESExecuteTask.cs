/*
 * Executes EDBTaskStopPlotPing elements via the shared ESExecuteTask base, whose per-update hook
 * is left empty here.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using BELLENO.Core.GOOSE;
using BELLENO.Core.UI;
using UnityEngine.SceneManagement;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Profiling;
using UnityEngine;

namespace JALTETOR
{
	public partial class ESExecuteStopPlotPing : ESExecuteTask<EDBTaskStopPlotPing>
	{
		protected override void UpdateAll() { }
		/// <summary>
		/// Receives only the control record, not the task or graph entity, and leaves it unchanged.
		/// </summary>
		private static void Start(ref EDBControlTask control)
		{
		}
	}
}
