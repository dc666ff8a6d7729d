/*
 * Authoring definition for an unreward task. It holds a list of rewards and writes its UID and
 * graph index into the runtime EDBTaskUnreward element.
 */
using System;
using UnityEngine;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [Serializable]
    public class TaskUnrewardDefinition : TaskDefinition<EDBTaskUnreward>
	{
        /// <summary>
        /// SerializeReference lets Unity store each entry by its concrete IReward type.
        /// </summary>
        [SerializeReference]
        public IReward[] Rewards;

		/// <summary>
		/// Only the two integers are copied into the element, not Rewards.
		/// </summary>
		public override void CreateBlittable(ref EDBTaskUnreward element, GraphDefinition graph)
		{
			element.DefinitionUID = UID;
			element.IdxInGraph =IdxInGraph;
		}
		
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
