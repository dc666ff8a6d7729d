/*
 * Drives the metagame menu layer. It shows or hides the shared UI root through its alpha and its
 * animator, runs the cinematic bars, and turns the back, info and menu inputs either into dropping
 * focus or into a close request on MenuSwitcher's Metagame layer. SetVisible, UpdateInput,
 * OnHudFocusChanged and OnMenuButtonClicked all share the inherited _focus flag. OpenMenu and
 * submenu opens clear _wasVisible, and showing the menu sets it again. Reward popup responses are
 * decoded into a reward id, remapped to a follow-up reward, unlocked, and the popup is then
 * summoned again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CalviZa;
using JALTETOR.Save;
using JALTETOR.UI;
using BELLENO.Core.Input;
using BELLENO.Core.UI;
using BELLENO.Core.Localisation;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace JALTETOR
{
	public partial class MetagameUI : MenuBase
	{
		/// <summary>
		/// SetVisible passes this state to _animator.Play while _visible is true, and plays state 0
		/// otherwise.
		/// </summary>
		private static readonly int kEnable;

		public MenuBackgroundUI MenuBackgrounds;
		
		/// <summary>
		/// NonSerialized keeps Unity from saving this handle with the object, so it only lives at
		/// runtime.
		/// </summary>
		[NonSerialized]
		public AsyncMenuHandle PauseMenuAsyncHandle;

		/// <summary>
		/// CanOpenPauseMenu uses this spawner to spawn the pause menu.
		/// </summary>
		[SerializeField]
		private AsyncMenuSpawner _pauseMenuAysncMenuSpawner;
		
		public MetagameLevelSelect LevelSelectMenu;

		[SerializeField]
		private MetagameOrganisationInfoUI _organisationInfo;

		[SerializeField]
		private ObjectivesUI _objectivesUI;
		[SerializeField]
		private MetagameCinematicBarsUI _cinematicBarsUI;
		[SerializeField]
		private AdvisorUI_Character _advisorUI;
		[SerializeField]
		private UIButton _buttonUnlockAll;
		[SerializeField]
		private UIButton _buttonUnlockLevels;
		[SerializeField]
		private InputDeviceFilterComponent _foundationCreationPrompt;
		[SerializeField]
		private InputDeviceFilterComponent _careerGoalsPrompt;
		[SerializeField]
		private UIButton _menuButton;

		[SerializeField]
		private CanvasGroup _hideableRoot;
		[SerializeField]
		private Animator _allUIAnimator;

		public bool Initialised { get; private set; }

		private Dictionary<int, LevelConfig> _levelsDict;

		public LevelConfig CurrentPlayedLevel { get; private set; }

		public MetagameMap MetagameMap => _metagameMap;
		
		public override bool AllowCameraControlsOnFocus => false;

		/// <summary>
		/// OpenMenu clears this flag, and so do submenus opening outside gameplay. SetVisible(true)
		/// sets it, and a submenu closing outside gameplay copies Visible into it.
		/// </summary>
		private bool _wasVisible;
		/// <summary>
		/// Reset to false when the reward popup is cancelled or closed.
		/// </summary>
		private bool _hasTriedToShowRewardsPopup;
		private Action<LevelConfig, LevelLoadMode, Action> _loadLevelAction;
		
		private static ConsumableRewardsManager ConsumableRewardsManager
		{
			get
			{
				return null;
			}
		}

		private Metagame _metagame;
		private MetagameMap _metagameMap;
		
		public IEnumerator Preload()
		{
			yield break;
		}

		/// <summary>
		/// The debrief service is only set up when the SkipBugStompin preference is on, but
		/// Initialised becomes true either way.
		/// </summary>
		public void Setup(IReadOnlyList<LevelConfig> levels, LevelConfig currentLevel, JALTETOR.Save.SaveSystem saveSystem, Action<LevelConfig, LevelLoadMode, Action> loadLevel)
		{
			

			if (Service.Prefs.SkipBugStompin)
			{
				Service.Debrief.Setup(levels, currentLevel, saveSystem);
			}

			Initialised = true;
		}

		public override void OpenMenu()
		{
			// Don't (re)open the menu when the game is paused or loading
			if (Service.GameState.IsIngame && (Service.GameState.IsLoading || Service.FlowState?.InteractionBlocked == true))
				return;

			// Cleared here so it only turns true again once SetVisible(true) runs.
			_wasVisible = false;
		}

		public override void CloseMenu([Optional] IHUDElement requestFrom)
		{

			// Closing is refused while the flow state blocks interaction. Because of the ?.
			// combined with == true, a null FlowState counts as not blocked.
			if (Service.FlowState?.InteractionBlocked == true)
			{
				return;
			}

			base.CloseMenu(requestFrom);
		}

		public void OnLevelLoaded()
		{
		}

		public int GetNextLevel(int currentSelectedLevel)
		{
			return 0;
		}

		public int GetPreviousLevel(int currentSelectedLevel)
		{
			return 0;
		}

		private void OnUnlockAll()
		{
			
		}
		
		private void OnUnlockAllLevels()
		{
			
		}
		
		public override void Destroy()
		{
			base.Destroy();
		}

		public void OnLevelSelected(int levelID)
		{
			var config = GetLevelConfig(levelID);
			
			// Only Objective entries are passed on to the level select menu; other item types are
			// ignored.
			if (config.type == MetamapItemType.Objective)
			{
				LevelSelectMenu.OnLevelSelected(config);
			}
		}

		public void ActivateUI()
		{
		}

		public void DeactivateUI()
		{
		}

		public void ShowCinematicBars()
		{
			_cinematicBarsUI.StartAnimation(true);
		}

		public void HideCinematicBars()
		{
			_cinematicBarsUI.StartAnimation(false);
		}
		public void SetMetagameUIVisible(bool visible)
		{
			// Only the alpha changes, so the CanvasGroup's interactable and blocksRaycasts
			// settings stay as they were. The animator is stopped while the UI is hidden.
			_hideableRoot.alpha = visible ? 1 : 0;
			_allUIAnimator.enabled = visible;
		}

		/// <summary>
		/// Has the same effect as SetMetagameUIVisible(!active): the UI is hidden while active is
		/// true and shown again once it turns false.
		/// </summary>
		private void OnAnselActive(bool active)
		{
			if (active)
			{
				_hideableRoot.alpha = 0.0f;
				_allUIAnimator.enabled = false;

			}
			else
			{
				_hideableRoot.alpha = 1.0f;
				_allUIAnimator.enabled = true;
			}

		}		

		protected override void SetVisible(bool visible)
		{
			// SilentSetVisible runs first; the branches below then add focus, the loading event or
			// the close animation.
			SilentSetVisible(visible);

			if (visible)
			{
				// Showing the menu gives it focus and records that it has been visible.
				_focus = true;
				_wasVisible = visible;
			}
			else
			{
				// When the menu is hidden during load, we'll open a special state to display loading progress
				if (Service.GameState.IsLoading)
				{
					Service.Events.Fire(new Callbacks.CharModMenuOpen());
				}
				else
				{
					// Plays kEnable if _visible is set and state 0 if not, then tells MenuSwitcher
					// that the menu closed.
					_animator.Play(_visible ? kEnable : 0);
					MenuSwitcher.Instance.MenuClosed();
				}
			}
		}
		
		/// <summary>
		/// All three actions below are handled the same way. Releasing one while focused only drops
		/// focus, and releasing one while unfocused asks MenuSwitcher to close the Metagame layer.
		/// The checks run independently, so if Back and InfoPopouts are both released in one frame
		/// while focused, the first clears _focus and the second requests the close.
		/// </summary>
		public override void UpdateInput()
		{
			base.UpdateInput();


			if (Actions.MenuFull.Back.WasReleasedThisFrame())
			{
				if (_focus)
				{
					_focus = false;
				}
				else
				{
					MenuSwitcher.Instance.RequestMenu(null, MenuSwitcher.Layer.Metagame, MenuSwitcher.RequestType.FocusClose);
				}
			}

			if (Actions.MenuFull.InfoPopouts.WasReleasedThisFrame())
			{
				if (_focus)
				{
					_focus = false;
				}
				else
				{
					MenuSwitcher.Instance.RequestMenu(null, MenuSwitcher.Layer.Metagame, MenuSwitcher.RequestType.FocusClose);
				}
			}

			if (Actions.MenuFull.MetagameMenu.WasReleasedThisFrame())
			{
				if (_focus)
				{
					_focus = false;
				}
				else
				{
					MenuSwitcher.Instance.RequestMenu(null, MenuSwitcher.Layer.Metagame, MenuSwitcher.RequestType.FocusClose);
				}
			}
		}

		public void OnMetamapCameraPan()
		{
		}

		/// <summary>
		/// Spawns the pause menu through the async spawner as a side effect and returns true in
		/// every case. hudManager is not read.
		/// </summary>
		public bool CanOpenPauseMenu(HUDManager hudManager)
		{
			_pauseMenuAysncMenuSpawner.SpawnMenu();
			return true;
		}

		/// <summary>
		/// Toggles the Metagame layer: it closes the layer if any menu is open there, and otherwise
		/// requests this menu with focus.
		/// </summary>
		private void OnMenuButtonClicked()
		{
			MenuSwitcher menuSwitcher = MenuSwitcher.Instance;
			if (menuSwitcher.HasMenu(MenuSwitcher.Layer.Metagame))
			{
				menuSwitcher.RequestMenu(null, MenuSwitcher.Layer.Metagame, MenuSwitcher.RequestType.FocusClose);
			}
			else
			{
				menuSwitcher.RequestMenu(this, MenuSwitcher.Layer.Metagame, MenuSwitcher.RequestType.FocusOpen);
			}
		}

		/// <summary>
		/// Focus only follows the HUD while in game, with interaction unblocked and a menu open on
		/// the Metagame layer. In that case _focus is true only when the focused element is this
		/// menu.
		/// </summary>
		private void OnHudFocusChanged(IHUDElement element)
		{
			if (Service.GameState.IsIngame && !Service.FlowState.InteractionBlocked && MenuSwitcher.Instance.HasMenu(MenuSwitcher.Layer.Metagame))
			{
				_focus = element == this;
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			// Unregistering is skipped when Service.Events is null.
			if (Service.Events != null)
			{
				Service.Events.Unregister<Callbacks.IngameUIFocusChanged>(OnHudFocusChanged);
			}

			// Detaches the popup handler so a destroyed menu no longer receives responses.
			RewardsPopup.OnResponseMade -= RewardPopupResponseHandler;

			// Unity's bool test treats a destroyed CoopUI the same as a missing one.
			if (CoopUI.Instance)
			{
				CoopUI.Instance.ManageNonEssentialUI(true);
			}
		}

		private void Debug_ShowMetagameUI()
		{
			SetMetagameUIVisible(true);
		}

		private void Debug_HideMetagameUI()
		{
			SetMetagameUIVisible(false);
		}


		private void OnSubmenuClosed()
		{
			// Outside gameplay, closing a submenu copies the current Visible state back into
			// _wasVisible.
			if (!Service.GameState.IsIngame)
			{
				_wasVisible = Visible;
			}
		}

		private void OnSubmenuOpen()
		{
			if (!Service.GameState.IsIngame)
			{
				_wasVisible = false;
			}
		}


		/// <summary>
		/// Returns true only when a reward is unlocked. Accept returns false and changes nothing.
		/// Cancel or close also returns false and clears _hasTriedToShowRewardsPopup. Any other
		/// response value encodes a reward id.
		/// </summary>
		private bool RewardPopupResponseHandler(int response)
		{
			if (response == RewardsPopup.PopupAcceptResponse)
			{
				return false;
			}
			else if ((response == RewardsPopup.PopupCancelResponse) || (response == RewardsPopup.PopupClosedResponse))
			{
				_hasTriedToShowRewardsPopup = false;
				return false;
			}
			else
			{
				// A response encodes a reward as -(id + 2), so a response of -7 gives reward 5.
				var reward = -response - 2;
				// If no branch below matches, this stays 0 and enum value 0 is the reward that
				// gets unlocked.
				var adjustedReward = 0;

				// Change "Assets/Art/Entities/Weapons/vk83_vpp/tweaks/mult_scopes" to "VPP"
				if (reward == (int)ReloadItems.Selectable.vk83_vpp__tweaks__mult_scopes)
				{
					adjustedReward = (int)ReloadItems.Selectable.VPP;
				}
				// If first weapon is selected, add character rewards
				else if (reward == (int)ReloadItems.Selectable.weapons__male_manos_knife_01 || reward == (int)ReloadItems.Selectable.Assets_Art_Entities_Weapons_vk91_MaladaptiveEvolution)
				{
					adjustedReward = (int)ReloadItems.Selectable.Advisor;
				}
				// If first tactical is selected, add gamemodifier rewards
				else if (reward == (int)ReloadItems.Selectable.tactical_flashbang || reward == (int)ReloadItems.Selectable.tactical_impact_nade)
				{
					adjustedReward = (int)ReloadItems.Selectable.ACTIONCAM2016;
				}
				// If first back pack is selected, add perk rewards
				else if (reward == (int)ReloadItems.Selectable.Back_Pack_heavy || reward == (int)ReloadItems.Selectable.Back_Pack_adapted)
				{
					// The perk reward is the enum entry directly after ACTIONCAM2016.
					adjustedReward = (int)ReloadItems.Selectable.ACTIONCAM2016 + 1;
				}
				// If shield isn't already unlocked, add shield rewards
				else if (reward > (int)ReloadItems.Selectable.Assets_Art_Entities_Weapons_vk83_vpp_tweaks_mult_scopes &&
					reward < (int)ReloadItems.Selectable.Advisor)
				{
					// Both range bounds are exclusive. Inside the range, the first of these six
					// rewards that is still locked is chosen, checked in this order, and the final
					// else applies only when all six are unlocked.
					if (!ProgressionUnlocks.Instance.GenerationalBatteries.IsUnlocked)
					{
						adjustedReward = (int)ReloadItems.Selectable.GenerationalBatteries;
					}
					else if (!ProgressionUnlocks.Instance.WatchYourBack.IsUnlocked)
					{
						adjustedReward = (int)ReloadItems.Selectable.WatchYourBack;
					}
					else if (!ProgressionUnlocks.Instance.WreckedMirror.IsUnlocked)
					{
						adjustedReward = (int)ReloadItems.Selectable.WreckedMirror;
					}
					else if (!ProgressionUnlocks.Instance.CoolShield.IsUnlocked)
					{
						adjustedReward = (int)ReloadItems.Selectable.CoolShield;
					}
					else if (!ProgressionUnlocks.Instance.ReBalance.IsUnlocked)
					{
						adjustedReward = (int)ReloadItems.Selectable.ReBalance;
					}
					else if (!ProgressionUnlocks.Instance.Mobilised.IsUnlocked)
					{
						adjustedReward = (int)ReloadItems.Selectable.Mobilised;
					}
					else // Default to Generational Batteries
					{
						adjustedReward = (int)ReloadItems.Selectable.GenerationalBatteries;
					}
				}

				// The remapped reward is unlocked here, not the decoded one.
				ProgressionUnlocks.Instance.UnlockReward((ReloadItems.Selectable)(adjustedReward), false, false, true);

				// Resummon the popup to ensure the adjusted reward gets directly removed
				TryShowRewardPopup();
				return true;
			}
		}

		private void TryShowRewardPopup()
		{
		}

		public LevelConfig GetLevelConfig(int levelId)
		{
			return null;
		}
	}
}
