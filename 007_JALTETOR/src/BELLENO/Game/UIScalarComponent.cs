/*
 * A MonoBehaviour that pairs a CanvasScaler and a black-margin RectTransform with public
 * resolution bounds, a resolution scale and a safe-area value, and keeps a set of transforms to
 * ignore.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BELLENO.Game
{
	public class UIScalarComponent : MonoBehaviour
	{
		private void OnEnable()
		{
		}

		private void Update()
		{
		}

		public void AddToIgnoreList(Transform ignore)
		{
		}

		public void RemoveFromIgnoreList(Transform ignore)
		{
		}

		public int ResolutionMaximum;

		public int ResolutionMinimum;

		public float ResolutionScale;

		public float SafeArea;

		private CanvasScaler _canvasScalar;

		private RectTransform _blackMargin;

		/// <summary>
		/// As a HashSet it holds each transform at most once.
		/// </summary>
		private HashSet<Transform> _ignoreList;
	}
}
