/*
 * Declares a game-pausable system that executes EDBTaskStatusEffectAdd buffer elements through
 * ESExecuteTask and is ordered to update after TaskTimeControl. Start receives the campus state
 * along with each task and its control. ApplyToTarget takes one status definition and one target
 * entity, the same pair that _targetsToApply holds.
 */
using Unity.Entities;
using BELLENO.Core.GOOSE;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Profiling;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	[Unity.Entities.UpdateAfter(typeof(TaskTimeControl))]
	public class ESExecuteTaskStatusEffectAdd : BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskStatusEffectAdd>, BELLENO.Core.ISystemPauseWithGame
	{
		static BELLENO.Core.Utils.BELLENOList<BELLENO.Core.GOOSE.Node> _recipientsCache;
		/// <summary>
		/// Both lists are static, so every instance of this system shares them.
		/// </summary>
		static BELLENO.Core.Utils.BELLENOList<(Unity.Entities.Entity, CharacterStatusEffectBaseDefinition)> _targetsToApply;
		
		protected override void UpdateAll()
		{
		}
		private static void Start(Unity.Entities.Entity graphEntity, [System.Runtime.InteropServices.In] ref EDBTaskStatusEffectAdd task, ref BELLENO.Core.GOOSE.EDBControlTask control, CampusState campusState)
		{
		}
		private static void ApplyToTarget(CharacterStatusEffectBaseDefinition status, Unity.Entities.Entity target)
		{
		}
		static ESExecuteTaskStatusEffectAdd()
		{
		}
	}
}
