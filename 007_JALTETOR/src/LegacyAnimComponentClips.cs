/*
 * Groups four Unity animation clips (idle, open, close and loop) as serializable data, with
 * settable validation text and level; validation does nothing here.
 */
using System;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class LegacyAnimComponentClips : IValidateData
	{
		public AnimationClip Idle;

		public AnimationClip Open;

		public AnimationClip Close;

		public AnimationClip Loop;

		/// <summary>
		/// Always null, whatever the clips hold.
		/// </summary>
		public string name => null;
		public string ValidationText { get; set; }
		public LogLevel ValidationLevel { get; set; }

		public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset) { }
	}
}
