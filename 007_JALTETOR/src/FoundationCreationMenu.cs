/*
 * A menu built on AnimatedMenuBase for naming a foundation. It holds a text input field, a
 * localised default name, a confirm button, a navigation focus for the text, and an action icon
 * with two action items. Its methods cover opening and closing, registering and removing
 * callbacks, per-frame update and input, a rename that starts and then ends with a string,
 * confirming, and a focus change that can be deferred.
 */
using TMPro;
using UnityEngine;
using BELLENO.Core.UI;
using BELLENO.Core.Input;
using BELLENO.Game;
using BELLENO.Core.Localisation;
using static BELLENO.Core.Platform;
namespace JALTETOR
{
	public class FoundationCreationMenu : AnimatedMenuBase
	{
		[SerializeField]
		private TMP_InputField _foundationNameInputField;
		[SerializeField]
		private LocalisedString _defaultFoundationName;
		[SerializeField]
		private UIButton _confirmButton;
		[SerializeField]
		private UINavigationFocus _textFocus;
		[SerializeField]
		private PlatformActionImage _nameIcon;
		[SerializeField]
		private PlatformActionImage.ActionItem _nameIconDataFocus;
		[SerializeField]
		private PlatformActionImage.ActionItem _nameIconDataClose;
		private bool _subFocused;
		/// <summary>
		/// Holds the name as its own string, apart from the input field's text.
		/// </summary>
		private string _foundationName;
		private bool _willSaveFoundationData;
		/// <summary>
		/// Paired with _deferredSetFocus: the flag records whether a focus change is pending,
		/// separately from the stored target.
		/// </summary>
		private bool _hasDeferredSetFocus;
		private UINavigationFocus _deferredSetFocus;
		public UIButton ConfirmButton => default;
		protected override void Awake()
		{
		}
		public override void OpenMenu()
		{
		}
		public override void CloseMenu(IHUDElement requestFrom = null)
		{
		}
		private void InitialiseCallbacks()
		{
		}
		private void TearDownCallbacks()
		{
		}
		public override void Destroy()
		{
		}
		protected override bool CloseOnBackPressed => default;
		protected override void Update()
		{
		}
		public override void UpdateInput()
		{
		}
		private void StartRename()
		{
		}
		private void EndRename(string inputName)
		{
		}
		private void OnConfirmFoundationChangesPressed()
		{
		}
		private void OnEnterFoundationName(string foundationName)
		{
		}
		private void SetupFoundationName()
		{
		}
		private void DeferredSetFocus(UINavigationFocus newFocus)
		{
		}
		private void TryHandleDeferredSetFocus()
		{
		}
	}
}
