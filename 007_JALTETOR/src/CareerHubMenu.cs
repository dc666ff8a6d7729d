/*
 * Runs a career hub screen that owns goals, challenges and community sub-menus and switches
 * between the goals and challenges tabs. OpenMenu fires the info panel's hide trigger, opens the
 * base menu, then calls Setup on all three sub-menus. SelectTabInternal records the state in
 * _careerHubState, deactivates the sub-menu held in _currentSubMenu, activates the new one, and
 * then shows its GameObject while hiding the other tab's.
 */
using System.Runtime.InteropServices;
using TMPro;
using BELLENO.Core.UI;
using BELLENO.Game;
using UnityEngine;

namespace JALTETOR
{
	public class CareerHubMenu : AnimatedMenuBase
	{
		/// <summary>
		/// Animator trigger ID passed to SetTrigger when the menu opens.
		/// </summary>
		private static readonly int HideParam;

		[SerializeField]
		private CareerGoalsMenu _careerGoalsMenu;

		[SerializeField]
		private CareerCommunityMenu _careerCommunityMenu;

		[SerializeField]
		private CareerChallengesMenu _careerChallengesMenu;

		[SerializeField]
		private UITab _goalsTab;

		[SerializeField]
		private UITab _challengesTab;

		[SerializeField]
		private TMP_Text _tabTitleLabel;

		[SerializeField]
		private InputDeviceFilterComponent _inputCycleLeft;

		[SerializeField]
		private InputDeviceFilterComponent _inputCycleRight;

		[SerializeField]
		private Animator _infoPanelAnimator;

		private CareerHubMenu.ECareerHubState _careerHubState;

		/// <summary>
		/// The sub-menu that is currently activated; it is null until the first tab is selected.
		/// </summary>
		private CareerSubMenu _currentSubMenu;

		protected override void Awake()
		{
		}

		public override void OpenMenu()
		{
			this._infoPanelAnimator.SetTrigger(CareerHubMenu.HideParam);
			base.OpenMenu();
			this._careerGoalsMenu.Setup();
			this._careerChallengesMenu.Setup();
			this._careerCommunityMenu.Setup();
		}

		public override void CloseMenu([Optional] IHUDElement requestFrom)
		{
			base.CloseMenu(null);
			this._inputCycleLeft.Hide();
			this._inputCycleRight.Hide();
		}

		public void SelectTab(CareerHubMenu.ECareerHubState state)
		{
			this.SelectTabInternal(state, false);
		}

		/// <summary>
		/// Shows the goals sub-menu and hides the other two directly, leaving _careerHubState and
		/// _currentSubMenu unchanged.
		/// </summary>
		public void SelectCareerGoal(CareerGoalInstance goalInstance)
		{
			this._careerGoalsMenu.Show();
			this._careerChallengesMenu.Hide();
			this._careerCommunityMenu.Hide();
		}

		private void ShowCurrentTabContent()
		{
			// Any current sub-menu other than challenges, including null, falls through to showing
			// goals; this method never touches the community sub-menu.
			if (this._currentSubMenu is CareerChallengesMenu)
			{
				this._careerGoalsMenu.Hide();
				this._careerChallengesMenu.Show();
			}
			else
			{
				this._careerChallengesMenu.Hide();
				this._careerGoalsMenu.Show();
			}
		}

		private void SelectTabInternal(CareerHubMenu.ECareerHubState state, bool force = false)
		{
			this._careerHubState = state;
			if (this._currentSubMenu != null)
			{
				// Deactivating first means at most one sub-menu is active after a tab switch.
				this._currentSubMenu.Deactivate();
				this._currentSubMenu = null;
			}
			// Every state except CareerGoals maps to the challenges sub-menu.
			if (this._careerHubState == CareerHubMenu.ECareerHubState.CareerGoals)
			{
				this._currentSubMenu = this._careerGoalsMenu;
			}
			else
			{
				this._currentSubMenu = this._careerChallengesMenu;
			}
			if (this._currentSubMenu != null)
			{
				this._currentSubMenu.Activate();
			}
			this.ShowCurrentTabContent();
		}

		public override void UpdateInput()
		{
		}

		public CareerHubMenu()
		{
		}

		public enum ECareerHubState
		{
			CareerGoals,
			CareerChallenges
		}

		public void TryInit(bool wasShown) { }
	}
}
