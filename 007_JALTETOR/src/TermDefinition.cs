/*
 * Unity asset describing one term through its weight, pass grade, term offset and module list,
 * which Unity serialises as public fields.
 */
using System;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	public class TermDefinition : ScriptableObjectWithID, ISerializationCallbackReceiver, IValidateData
	{
		public int Weight;

		public int PassGrade;

		/// <summary> Half-year in which the term runs, counted from the course's start. </summary>
		public int TermOffset;

		public TermModuleClass[] Modules;

		public void OnBeforeSerialize()
		{
		}

		public void OnAfterDeserialize()
		{
		}

		/// <summary>
		/// ValidationText and ValidationLevel are plain auto-properties, so each keeps whatever
		/// value was last assigned.
		/// </summary>
		public string ValidationText { get; set; }

		public LogLevel ValidationLevel { get; set; }

		public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
		{
		}
	}
}
