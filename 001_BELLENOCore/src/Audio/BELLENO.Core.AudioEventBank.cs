using System;
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace BELLENO.Core.Audio
{
	public class AudioEventBank : ScriptableObjectWithID
	{
		[SerializeField]
		private List<AudioEvent> AudioEventList;

		/// <summary>
		/// Not stored in the asset. With no initializer it is null after loading until something
		/// fills it.
		/// </summary>
		[NonSerialized]
		public Dictionary<string, AudioEvent> AudioEventLookup;
	}
}
