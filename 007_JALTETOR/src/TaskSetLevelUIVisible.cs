/*
 * Serializable definition typed to EDBTaskSetLevelUIVisible that holds one Visible flag.
 * CreateBlittable receives that element by ref along with the graph.
 */
using System;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class TaskSetLevelUIVisible : TaskDefinition<EDBTaskSetLevelUIVisible>
	{
		public bool Visible;

		public override void CreateBlittable(ref EDBTaskSetLevelUIVisible element, GraphDefinition graph)
		{
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
