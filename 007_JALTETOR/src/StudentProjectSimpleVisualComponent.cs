/*
 * A Unity MonoBehaviour that holds an ordered array of stages, each a set of GameObject parts.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
	public class StudentProjectSimpleVisualComponent : MonoBehaviour
	{
		public void UpdateVisual(int activeStage, float normalisedScore)
		{
		}

		public bool IsLastStage(int stage)
		{
			return default(bool);
		}

		public bool IsDataValid()
		{
			return default(bool);
		}

		[SerializeField]
		private StudentProjectSimpleVisualComponent.Stage[] _stages;

		/// <summary>
		/// Serializable, so Unity stores and shows each stage's parts array in the inspector.
		/// </summary>
		[Serializable]
		private class Stage
		{
			public GameObject[] parts;
		}
	}
}
