/*
 * An asset describing a radio show: a localised display name, an intro line and a list of further
 * DJ lines.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR {
	public class RadioShowDefinition : ScriptableObjectWithID {
		public LocalisedString DisplayName;
		public DJLine DJIntro;
		public List<DJLine> DJLines;
		/// <summary>
		/// Marked Serializable so Unity stores these nested classes inside the show asset and edits
		/// them in the inspector.
		/// </summary>
		[Serializable]
		public class DJClipCollection {
			public AudioClip English;
			public AudioClip German;
			public AudioClip Mandarin;
			public AudioClip LocalizedClip { get; }
		}
		/// <summary>
		/// Each line pairs three clip collections, for handover, sting and the line itself, with a
		/// cross-fade time.
		/// </summary>
		[Serializable]
		public class DJLine {
			public DJClipCollection HandoverClip;
			public DJClipCollection StingClip;
			public float CrossFadeTime;
			public DJClipCollection LineClip;
		}
	}
}
