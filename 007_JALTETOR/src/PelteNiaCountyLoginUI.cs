/*
 * Runs a login panel: OpenMenu shows it by setting the animator's Show flag, and CloseMenu clears
 * IsOpen and Show and raises OnElementClose. Each Update locks the login button while
 * GalmeVoManager is busy and closes the panel once it reports Online. After a close, Update
 * deactivates or destroys the panel. Login sends both fields' text to TryLogin.
 */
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
	[RequireComponent(typeof(Animator))]
	public class PelteNiaCountyLoginUI : MenuBase
	{
		/// <summary>
		/// Read again on every access, so it follows whatever GalmeVoManager.Instance holds at that
		/// moment.
		/// </summary>
		private GalmeVoManager g2g => GalmeVoManager.Instance;


        public override void OpenMenu()
		{
			base.OpenMenu();
			gameObject.SetActive(true);
			_loginUIContainer.SetActive(true);
			_animator.SetBool(animatorShowPropertyId, true);
		}

		public override void CloseMenu(IHUDElement requestFrom = null)
		{
			// The container stays active here; Update hides it later.
			IsOpen = false;
			_animator.SetBool(animatorShowPropertyId, false);
			OnElementClose?.Invoke();
		}

		public override void UpdateInput()
		{
			if (IsOpen && GameApp.Instance != null && GameApp.Instance.InputActions != null && GameApp.Instance.InputActions.UI.Back.WasPressedThisFrame())
				CloseMenu();
		}

		protected override void Awake()
		{
			_animator = GetComponent<Animator>();
		}

		private void OnEnable()
		{
			// OnDisable removes these again, so re-enabling never stacks duplicate handlers.
			_loginButtonUI.onClick.AddListener(OnLoginClicked);
			_backgroundButtonUI.onClick.AddListener(OnBackgroundClicked);
		}

		private void OnDisable()
		{
			_loginButtonUI.onClick.RemoveListener(OnLoginClicked);
			_backgroundButtonUI.onClick.RemoveListener(OnBackgroundClicked);
		}

		protected override void Update()
		{
			// The form closes once the sign-in has gone through; it can't be sent again while one runs.
			_loginButtonUI.interactable = !g2g.IsBusy;
			if (IsOpen && g2g.state == GalmeVoManager.State.Online)
				CloseMenu();
			// When the Online check above has just closed the panel, Show already reads false, so
			// the container hides in that same frame.
			if (!IsOpen && _loginUIContainer.activeSelf && !_animator.GetBool(animatorShowPropertyId))
				OnCloseAnimFinished();
			UpdateInput();
		}

		private void OnBackgroundClicked()
		{
			CloseMenu();
		}

		private void OnLoginClicked()
		{
			g2g.TryLogin(_usernameInputFieldUI.text, _passwordInputFieldUI.text);
		}

		private void OnCloseAnimFinished()
		{
			_loginUIContainer.SetActive(false);
			// Deactivating keeps the panel so OpenMenu can show it again.
			if (_destroySelfAfterFinishedCloseAnim)
				Destroy(gameObject);
			else
				gameObject.SetActive(false);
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

		[SerializeField]
		private bool _destroySelfAfterFinishedCloseAnim;

		[SerializeField]
		private LocalisedString _bodyTextUrl;

		[SerializeField]
		private LocalisedString _bodyTextNoUrl;

		[SerializeField]
		private Localize _bodyTextLocalize;

		private Animator _animator;

		/// <summary>
		/// Hashed once; SetBool and GetBool then use this integer id.
		/// </summary>
		private static readonly int animatorShowPropertyId = Animator.StringToHash("Show");
	}
}
