/*
 * Serializable graph task definition whose runtime data is the EDBTaskGameEvent_CutsceneFinished
 * buffer element.
 */
using System;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using UnityEngine.Assertions;

namespace JALTETOR
{
	[Serializable]
	public class TaskGameEvent_CutsceneFinished : TaskGameEvent_Base<EDBTaskGameEvent_CutsceneFinished>
	{
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
			// Adds no checks of its own, so validation is exactly that of the base class.
			base.ValidateDataInternal(context, state, withRuntimeLog);
		}
	}
}
