/*
 * Runs EDBTaskStopPing elements through the shared ESExecuteTask base, with an empty per-update
 * hook and empty start logic.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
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
	public partial class ESExecuteStopUIButtonPing : ESExecuteTask<EDBTaskStopPing>
	{
		protected override void UpdateAll() { }
		/// <summary>
		/// [In] ref passes the task read-only, so only control could be written here.
		/// </summary>
		private static void Start(Entity graphEntity, [In] ref EDBTaskStopPing task, ref EDBControlTask control)
		{
		}
	}
}
