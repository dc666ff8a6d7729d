/*
 * Abstract base for research popups that implements IHUDElement, with every flag returning false
 * and no close request ignored. Subclasses supply their message through GetMessage and
 * ClearMessage and can read the protected research project field. The serialized animator and the
 * close and action buttons live here for all subclasses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BELLENO.Core.UI;
using BELLENO.Core.Logging;

namespace JALTETOR
{
	public abstract class ResearchBaseUI : MonoBehaviour, IHUDElement
	{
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

		protected void OpenInternal(int researchID)
		{
		}

		private void Update()
		{
		}

		private RoomInstance FindResearchRoom()
		{
			return null;
		}

		private void OnAction()
		{
		}

		private void OnCloseMessage(MessageAdvisor message)
		{
		}

		static ResearchBaseUI()
		{
		}

		/// <summary>
		/// Each subclass implements this and ClearMessage, giving the base access to the message it
		/// holds.
		/// </summary>
		protected abstract MessageAdvisorUnlock GetMessage();

		protected abstract void ClearMessage();

		[SerializeField]
		private Animator _animator;

		[SerializeField]
		private UIButton _buttonClose;

		[SerializeField]
		private UIButton _buttonAction;

		[SerializeField]
		private float _closingNormalizedTime;

		/// <summary>
		/// Protected so derived popups can read and set the project.
		/// </summary>
		protected ResearchProjectDefinition _researchProject;

		/// <summary>
		/// Static, so a single list serves every instance of every subclass.
		/// </summary>
		private static List<RoomInstance> _researchRooms;
	}
}
