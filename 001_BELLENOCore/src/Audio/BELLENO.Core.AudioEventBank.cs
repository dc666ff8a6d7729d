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

		/// <summary>
		/// The event of that name, or null; the lookup is built from the list at the first call.
		/// </summary>
		public AudioEvent Find(string eventName)
		{
			if (AudioEventLookup == null)
			{
				AudioEventLookup = new Dictionary<string, AudioEvent>();
				if (AudioEventList != null)
					foreach (AudioEvent audioEvent in AudioEventList)
						AudioEventLookup[audioEvent.EventName] = audioEvent;
			}
			return eventName != null && AudioEventLookup.TryGetValue(eventName, out AudioEvent found) ? found : null;
		}

		/// <summary>
		/// Drops the lookup; the next Find builds it again.
		/// </summary>
		public void Destroy()
		{
			AudioEventLookup = null;
		}
	}
}
