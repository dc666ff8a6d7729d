/*
 * Holds the names of audio events as inspector-set strings: one for each button state (normal,
 * selected, locked, call to action, negative, negative selected) and one each for pointer enter
 * and exit.
 */
using UnityEngine;

namespace BELLENO.Core.UI
{
	public class UIButtonAudio : MonoBehaviour
	{
		[SerializeField]
		private string _onSelectNormal;

		[SerializeField]
		private string _onSelectSelected;

		[SerializeField]
		private string _onSelectLocked;

		[SerializeField]
		private string _onSelectCallToAction;

		[SerializeField]
		private string _onSelectNegative;

		[SerializeField]
		private string _onSelectNegativeSelected;

		[SerializeField]
		private string _onPointerEnter;

		[SerializeField]
		private string _onPointerExit;

		/// <summary>
		/// This field is not serialized, so it cannot be set in the inspector.
		/// </summary>
		private UINavigationFocus _target;

		private void Awake()
		{
		}

		private static void PlayAudioEvent(string eventName)
		{
		}
	}
}
