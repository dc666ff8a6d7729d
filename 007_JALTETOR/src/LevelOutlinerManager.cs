using System;
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The level's outline: which game features it turns on.
	/// </summary>
	public class LevelOutlinerManager : MonoBehaviour
	{
		public static LevelOutlinerManager Instance { get; private set; }

		private readonly Dictionary<GameFeatureSettings.Feature, bool> _features = new Dictionary<GameFeatureSettings.Feature, bool>();

		private void Awake()
		{
			// The last instance to wake becomes Instance. It stays null until any instance has
			// woken.
			Instance = this;
		}

		public void ForEachFeature(Action<GameFeatureSettings.Feature, bool> action)
		{
			// Passes each feature with its on or off value; with no features recorded, the action
			// is never called.
			foreach (KeyValuePair<GameFeatureSettings.Feature, bool> feature in _features)
				action(feature.Key, feature.Value);
		}
	}
}
