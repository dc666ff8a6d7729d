/*
 * Authoring definition for the wait task, with an IFloat Time field; its overrides cover building
 * an EDBTaskWait element from a GraphDefinition, saving to and restoring from ITaskSaveData,
 * listing events and validation.
 */
using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class TaskWaitDefinition : TaskDefinition<EDBTaskWait>
	{
		/// <summary>
		/// Serialized by reference so any IFloat implementation can be assigned here.
		/// </summary>
		[SerializeReference]
		public IFloat Time;

		public override void CreateBlittable(ref EDBTaskWait element, GraphDefinition graph)
		{
		}

		protected override void RestoreSaveDataInternal(ref EDBTaskWait element, Graph graph, in ITaskSaveData data, in TaskRestoreParameters parameters)
		{
		}

		protected override ITaskSaveData SaveInternal(in EDBTaskWait element)
		{
			return null;
		}

		public override List<StaticString> GetEvents()
		{
			return null;
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
