/*
 * Result panel for a minor challenge that implements IHUDElement, with serialized name, cash and
 * kudosh texts, an animator and a close button, plus a ChallengeMiscResultMessage field. Every
 * IHUDElement flag it exposes returns false, and OnElementClose is a plain settable callback.
 */
using System;
using UnityEngine;
using TMPro;
using BELLENO.Core.UI;

namespace JALTETOR
{
	public class MinorChallengeResultUI : MonoBehaviour, IHUDElement
	{
		private const string STATE_HIDDEN = "HIDDEN";

		private static readonly int PARAM_CLOSE;

		public bool IsOpen
		{
			get
			{
				return false;
			}
		}

		public bool ShouldCloseOtherMenus
		{
			get
			{
				return false;
			}
		}

		public bool ShouldFocusOnOpen
		{
			get
			{
				return false;
			}
		}

		public bool AllowCameraControlsOnFocus
		{
			get
			{
				return false;
			}
		}

		public Action OnElementClose
		{
			get;
			set;
		}

		/// <summary>
		/// Returns false for any element, so no close request is declined.
		/// </summary>
		public bool IgnoreCloseRequestFrom(IHUDElement element)
		{
			return false;
		}

		public void OnHUDRequestClose(IHUDElement element = null)
		{
		}

		public void Destroy()
		{
		}

		public void Setup()
		{
		}

		public void Open(ChallengeMiscResultMessage message)
		{
		}

		private void Update()
		{
		}

		private void OnCloseMessage(MessageAdvisor message)
		{
		}

		public void SetVisible(bool visible)
		{
		}

		static MinorChallengeResultUI()
		{
		}

		/// <summary>
		/// These serialized references are assigned in the Unity inspector.
		/// </summary>
		[SerializeField]
		private TMP_Text _textName;

		[SerializeField]
		private TMP_Text _textCash;

		[SerializeField]
		private TMP_Text _textKudosh;

		[SerializeField]
		private Animator _animator;

		[SerializeField]
		private UIButton _buttonClose;

		private ChallengeMiscResultMessage _message;
	}
}
