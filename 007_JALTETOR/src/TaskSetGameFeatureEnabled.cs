/*
 * Authoring definition for a game-feature toggle task, naming a GameFeatureSettings.Feature and
 * the Enabled value, typed to the EDBTaskSetGameFeatureEnabled element.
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
	public class TaskSetGameFeatureEnabled : TaskDefinition<EDBTaskSetGameFeatureEnabled>
	{
		public bool Enabled;

		public GameFeatureSettings.Feature Feature;

		/// <summary>
		/// The element is passed by ref, so any write here lands in the caller's element.
		/// </summary>
		public override void CreateBlittable(ref EDBTaskSetGameFeatureEnabled element, GraphDefinition graph)
		{
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
