using I2.Loc;
using Steamworks;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.Rendering.Universal;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace JALTETOR
{
	/// <summary>
	/// The Animator lookup in Awake relies on this attribute guaranteeing the component exists on
	/// the same GameObject.
	/// </summary>
	[RequireComponent(typeof(Animator))]
	public class PelteNiaCountyLoginUI : MenuBase
	{
		private GalmeVoManager g2g => GalmeVoManager.Instance;


        public override void OpenMenu()
		{
		}

		public override void CloseMenu(IHUDElement requestFrom = null)
		{
		}

		public override void UpdateInput()
		{
		}

		protected override void Awake()
		{
		}

		private void OnEnable()
		{
		}

		private void OnDisable()
		{
		}

		protected override void Update()
		{
		}

		private void OnBackgroundClicked()
		{
		}

		private void OnLoginClicked()
		{
		}

		private void OnCloseAnimFinished()
		{
		}

		[SerializeField]
		private GameObject _loginUIContainer;

		[SerializeField]
		private TMP_InputField _usernameInputFieldUI;

		[SerializeField]
		private TMP_InputField _passwordInputFieldUI;

		[SerializeField]
		private Button _backgroundButtonUI;

		[SerializeField]
		private UIButton _loginButtonUI;

		/// <summary>
		/// When true, the panel destroys itself once the close animation ends instead of only
		/// hiding.
		/// </summary>
		[SerializeField]
		private bool _destroySelfAfterFinishedCloseAnim;

		/// <summary>
		/// Body text chosen when a link is shown; _bodyTextNoUrl covers the case without one.
		/// </summary>
		[SerializeField]
		private LocalisedString _bodyTextUrl;

		[SerializeField]
		private LocalisedString _bodyTextNoUrl;

		[SerializeField]
		private Localize _bodyTextLocalize;

		private Animator _animator;

		/// <summary>
		/// Hashed once so the "Show" animator parameter is looked up by integer ID rather than by
		/// string each time it is set; the name must match the parameter in the Animator
		/// controller.
		/// </summary>
		private static readonly int animatorShowPropertyId = Animator.StringToHash("Show");
	}
}
