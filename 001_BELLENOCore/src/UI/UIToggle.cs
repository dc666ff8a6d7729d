using UnityEngine;
using UnityEngine.UI;

namespace BELLENO.Core.UI
{
	/// <summary>
	/// A focusable on/off control: a click reaches OnClick, and Toggle holds the state it shows.
	/// </summary>
	public class UIToggle : UINavigationFocus
	{
		[SerializeField] private Toggle _toggle;

		public ref UIEvent OnClick => ref onClick;

		public Toggle Toggle => _toggle != null ? _toggle : (_toggle = GetComponent<Toggle>());
	}
}
