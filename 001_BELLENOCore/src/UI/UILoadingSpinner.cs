/*
 * Component holding an inspector-set RectTransform and speed, with a per-frame Update.
 */
using UnityEngine;

namespace BELLENO.Core.UI
{
	public class UILoadingSpinner : MonoBehaviour
	{
		[SerializeField]
		private RectTransform _tranform;

		[SerializeField]
		private float _speed;

		private void Update()
		{
		}
	}
}
