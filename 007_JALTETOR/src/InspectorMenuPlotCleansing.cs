/*
 * Shows an inspector menu for a plot entity. Inspect picks the plot icon from the first source
 * that has one: the plot's sprite, its icon reference, its area texture, or a shared default
 * sprite loaded through Addressables. It then shows the builder or construction name and opens the
 * menu. RefreshData fills in the boss's name, description and health, shows the weakness section
 * only when the plot is close enough to the king's throne, binds the plot's weakness objective
 * widgets, and shows each cycle button only when a plot can be reached in that direction.
 * UpdatePinButton and OnClickPinWeakness keep the weakness pin button and its tooltip in step with
 * the pin state. The `_plot` field set by Inspect is the state they share, and RefreshData does
 * nothing until that field and a boss both exist.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.UI;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	public partial class InspectorMenuPlotCleansing : InspectorMenu
	{
		[SerializeField] Image _iconPlot                = null;
		[SerializeField] AssetReferenceT<Sprite> _defaultPlotIcon;
		/// <summary>
		/// Handle for the default icon load. It stays invalid until Inspect starts a load, and once
		/// valid its Result is reused for later plots instead of loading again.
		/// </summary>
		AsyncOperationHandle<Sprite> _defaultPlotIconLoadOperationHandle;

		[SerializeField] TMP_Text _textName             = null;
		[SerializeField] StaffPhotoUI _photoUI          = null;

		[SerializeField] TMP_Text _textBossName         = null;
		[SerializeField] TMP_Text _textBossDescription  = null;
		[SerializeField] WidgetBar _barBossHP           = null;

		[SerializeField] Transform _rootWeakness                = null;
		[SerializeField] UIButton _buttonPinWeakness            = null;
		[SerializeField] TooltipSpawner _tooltipPinWeakness     = null;
		[SerializeField] TMP_Text _textDamageMultiplier         = null;

		[SerializeField] ObjectiveTaskCheckBox _checkBox        = null;
		[SerializeField] ObjectiveTaskProgressBar _progressBar  = null;
		[SerializeField] WidgetChallengeReward _widgetRewards   = null;

		[SerializeField] UIButton _buttonCleanse        = null;
		[SerializeField] UIButton _buttonCycleLeft      = null;
		[SerializeField] UIButton _buttonCycleRight     = null;

		[SerializeField] LocalisedString _locScore              = null;
		[SerializeField] LocalisedString _locDamageActive       = null;
		[SerializeField] LocalisedString _locDamageNotActive    = null;
		[SerializeField] LocalisedString _locPinWeakness        = null;
		[SerializeField] LocalisedString _locUnpinWeakness      = null;
		[SerializeField] LocalisedString _locHiddenText         = null;

		FloorAreaPlotInstance _plot = null;

		protected override void Awake()
		{
			base.Awake();
		}

		public override void Destroy()
		{
			// The asset reference and then the handle are released, each only when a load was
			// started.
			if (_defaultPlotIconLoadOperationHandle.IsValid())
				_defaultPlotIcon.ReleaseAsset();
			if (_defaultPlotIconLoadOperationHandle.IsValid())
				Addressables.Release( _defaultPlotIconLoadOperationHandle );

			base.Destroy();
		}

		/// <summary>
		/// On success the handle is kept, and its sprite is applied only if a plot is still being
		/// inspected and no other source has set a sprite yet. On failure both the reference and
		/// the handle are released.
		/// </summary>
		void DefaultPlotIconLoadCompleted( AsyncOperationHandle<Sprite> operationHandle )
		{
			if ( operationHandle.Status == AsyncOperationStatus.Succeeded )
			{
				_defaultPlotIconLoadOperationHandle = operationHandle;

				if ( ( null != _plot )
						&& ( _iconPlot.sprite == null ) )
				{
					_iconPlot.sprite = _defaultPlotIconLoadOperationHandle.Result;
				}
			}

			else
			{
				_defaultPlotIcon.ReleaseAsset();
				Addressables.Release( operationHandle );
			}
		}

		public override void Inspect( ManagedEntity entity )
		{
			Assert.IsNotNull( entity );

			// The previous view is closed first, so an entity that is not a plot leaves the menu
			// closed.
			CloseMenuImmediately();

			if ( entity is FloorAreaPlotInstance plot )
			{
				_plot = plot;

				// The first two sources load asynchronously and set the sprite in their callbacks.
				// The area texture is applied at once.
				if ( _plot.Plot.HasSprite )
				{
					_plot.Plot.LoadSprite( assetReference => _iconPlot.sprite = (Sprite)assetReference.Asset );
				}
				else if ( _plot.Plot.HasIconReference )
				{
					_plot.Plot.LoadIcon( assetReference => _iconPlot.sprite = (Sprite)assetReference.Asset );
				}
				else if ( _plot.PlotZone.AreaPogDefinition.HasTexture )
				{
					_iconPlot.sprite = _plot.PlotZone.AreaPogDefinition.GetSprite();
				}
				else
				{
					// If the default handle already exists its result is reused; otherwise a
					// single async load is started and DefaultPlotIconLoadCompleted applies the
					// sprite.
					if ( _defaultPlotIcon.IsValid() )
					{
						if ( _defaultPlotIconLoadOperationHandle.IsValid() )
						{
							_iconPlot.sprite = _defaultPlotIconLoadOperationHandle.Result;
						}
						else if ( !_defaultPlotIconLoadOperationHandle.IsValid() )
						{
							_defaultPlotIconLoadOperationHandle = _defaultPlotIcon.LoadAssetAsync<Sprite>();
							_defaultPlotIconLoadOperationHandle.Completed += DefaultPlotIconLoadCompleted;
						}
					}
				}

				// With a builder, the builder's name and photo are shown; without one, the
				// construction name is shown and the photo is hidden.
				StaffInstance staff = _plot.GetBuilder();
				if ( staff != null )
				{
					_textName.text = staff.DisplayName;
					_photoUI.Init( staff );
					_photoUI.gameObject.SetActive( true );
				}
				else
				{
					_textName.text = _plot.ConstructionName;
					_photoUI.gameObject.SetActive( false );
				}

				OpenMenu();
			}

			else
			{
				base.CloseMenu();
			}
		}

		void UpdatePinButton()
		{
			// Index of the tooltip text: 0 is pin, 1 is unpin and 2 is hidden. It stays at -1,
			// leaving the tooltip untouched, when the weakness is not exposed and the button does
			// not hold the current selection.
			int tooltipTextIndex = -1;

			if ( ( CharacterManager.Instance.Boss != null )
					&& CharacterManager.Instance.Boss.EntityUI.IsWeaknessExposed )
			{
				// While the weakness is exposed the button bypasses its locked state. Listeners
				// are removed before adding, so repeated refreshes leave a single click handler.
				_buttonPinWeakness.BypassLockedState = true;

				if ( Director.Instance.ActiveLevel.Objectives.IsPinned( ObjectiveCategory.Weakness ) )
				{
					_buttonPinWeakness.SetText( _locUnpinWeakness );
					tooltipTextIndex = 1;
				}

				else
				{
					_buttonPinWeakness.SetText( _locPinWeakness );
					tooltipTextIndex = 0;
				}

				_buttonPinWeakness.OnClick.RemoveAllListeners();
				_buttonPinWeakness.OnClick.AddListener( OnClickPinWeakness );
			}

			else if ( _buttonPinWeakness.ContainsFocus( SystemManager.Data.Current?.CurrentSelected ) )
			{
				// The weakness is hidden but the button holds the selection, so it is locked and
				// shows the hidden text.
				_buttonPinWeakness.BypassLockedState = false;
				_buttonPinWeakness.SetLocked( true );

				_buttonPinWeakness.SetText( _locHiddenText );
				tooltipTextIndex = 2;
			}

			if ( tooltipTextIndex >= 0 )
			{
				// While the tooltip stays open, it shows the pin or the unpin text depending on
				// whether the button is interactable.
				Action<Tooltip> onKeepOpenCallback = tooltip =>
				{
					var spawner = tooltip.ThisSpawner as TooltipSpawner;
					if ( spawner ) spawner.SetText( _buttonPinWeakness.interactable ? _locPinWeakness : _locUnpinWeakness );
				};

				_tooltipPinWeakness.UpdateData( tooltipTextIndex );
				_tooltipPinWeakness.RefreshTooltip( onKeepOpenCallback );
			}
		}

		public override void CloseMenu( [Optional] IHUDElement requestFrom )
		{
			// Pins held by the objective pinning owner in the Plot category are cleared before the
			// base close runs.
			PIt.ClearPinWhere( Director.Instance.ActiveLevel.Objectives.PinningOwner<ObjectiveDefinition>(), OwnerCategories.Plot );

			base.CloseMenu( requestFrom );
		}

		public override void UpdateInput()
		{
			// The current selection is cleared on every input update, before the base handling
			// runs.
			SystemManager.Data.Current?.ClearSelection();

			base.UpdateInput();
		}

		void OnFeatureChanged( GameFeatureSettings.Feature feature, bool value )
		{
			// Only the UnlockPins feature triggers a refresh. That refresh forces a rebuild, which
			// also reinitialises the selection fallback, while objective progress refreshes
			// without one.
			if ( feature != GameFeatureSettings.Feature.UnlockPins )
				return;

			RefreshData( true );
		}

		void OnObjectiveProgressed( ObjectiveEvents.Progressed e )
		{
			RefreshData( false );
		}

		void OnBossDamaged( CharacterEvents.Boss.Damaged e )
		{
			UpdatePinButton();
		}

		void OnWeaknessChanged( CharacterEvents.Boss.WeaknessChanged e )
		{
			UpdatePinButton();
		}

		protected override void Update()
		{
			// Adds 1 to the score only while more than one menu instance is active. For example,
			// two active menus add 1 and a single menu adds 0.
			int scoreToAdd = MenuActiveInstanceCount > 1 ? 1 : 0;
			Director.Instance.Score.UpdateScoreWithResult( _locScore, scoreToAdd, true );
		}

		void RefreshData( bool forceRebuild )
		{
			if ( ( _plot == null )
					|| ( CharacterManager.Instance.Boss == null ) )
				return;

			if ( forceRebuild )
				InitializeSelectionFallback();

			// Cleanse is locked while the plot is unbuilt, or while IsMCRLfaction is true for it.
			_buttonCleanse.SetLocked( !_plot.IsBuilt() || _plot.IsMCRLfaction() );

			_textBossName.text = CharacterManager.Instance.Boss.EntityNameRef;
			_textBossDescription.text = CharacterManager.Instance.Boss.EntityDescriptionRef;

			// With a maximum of 1 the health fraction maps straight onto the bar, so 0.25 fills a
			// quarter of it.
			_barBossHP.SetMaxValue( 1 );
			_barBossHP.SetValue( CharacterManager.Instance.Boss.State.HealthFraction );

			//...weakness

			FloorArea floor = Building.Instance.GetFloor( _plot.PlotZone.ParentEntrance.Data.FloorID );
			// The weakness section shows only when the distance from the throne position on the
			// plot's floor to the plot entrance is at most the boss's WeaknessRadiusInFeet. With a
			// radius of 30, a distance of 30 shows it and 30.5 hides it.
			Vector3 kingPosition = floor.FloorDesc.GetFloorPositionFromPartKind( PartitionKind.KingsThrone );
			float revealRadius = CharacterManager.Instance.Boss.WeaknessRadiusInFeet;
			float distance = VectorUtility.Distance( kingPosition, _plot.PlotZone.ParentEntrance.transform.GetWorldPosition() );

			_rootWeakness.gameObject.SetActive( distance <= revealRadius );

			//...objectives

			if ( GetWeaknessSubGoal( out LevelObjective objective ) )
			{
				_checkBox.Set( objective );

				_progressBar.IsBuiltUp = _plot.IsBuilt();
				_progressBar.Set( objective );

				_widgetRewards.SetBackground( objective.Definition );
				_widgetRewards.SetRewards( objective.Definition );
			}

			//...buttons

			uint cycleCount = 0;
			// Each walk steps through neighbouring plots until it reaches a null neighbour, a plot
			// CanCycleToPlot accepts, or 100 steps. The step limit keeps the walk bounded even if
			// neighbour links form a loop.
			uint cycleMax = 100;
			bool hasPlotLeft = false;
			bool hasPlotRight = false;

			FloorAreaPlotInstance plotNext = _plot;

			while ( cycleCount++ < cycleMax )
			{
				plotNext = plotNext.GetPlotLeft();
				if ( plotNext == null )
					break;
				if ( CanCycleToPlot( plotNext ) )
				{
					hasPlotLeft = true;
					break;
				}
			}

			// The walk is reset so the right-hand search starts again from the inspected plot.
			plotNext = _plot;
			cycleCount = 0;

			while ( cycleCount++ < cycleMax )
			{
				plotNext = plotNext.GetPlotRight();
				if ( plotNext == null )
					break;
				if ( CanCycleToPlot( plotNext ) )
				{
					hasPlotRight = true;
					break;
				}
			}

			_buttonCycleLeft.gameObject.SetActive( hasPlotLeft );
			_buttonCycleRight.gameObject.SetActive( hasPlotRight );
		}

		protected override void RefreshButtons()
		{
			base.RefreshButtons();

			UpdatePinButton();
		}

		void OnObjective()
		{
			UpdatePinButton();
		}

		/// <summary>
		/// A plot is a cycle target only if it is non-null, built, owned by the player and not
		/// IsMCRLfaction.
		/// </summary>
		static bool CanCycleToPlot( FloorAreaPlotInstance plot )
		{
			return ( plot != null )
				&& plot.IsBuilt()
				&& plot.IsOwnedByPlayer
				&& !plot.IsMCRLfaction();
		}

		protected override void OnCycleLeft()
		{
			Cycle( -1 );
		}

		protected override void OnCycleRight()
		{
			Cycle( 1 );
		}

		void Cycle( int direction )
		{
			// The sign of direction chooses previous or next. Zero reselects the current item and
			// is the only case that allows an input lock change.
			bool allowInputLockChange = direction == 0;
			bool allowSplineTarget = false;
			bool allowSelectPreviousItem = true;

			if ( direction < 0 ) PedBedrooms.Instance.SelectPreviousItem( allowSelectPreviousItem, allowInputLockChange, allowSplineTarget );
			if ( direction > 0 ) PedBedrooms.Instance.SelectNextItem( allowSelectPreviousItem, allowInputLockChange, allowSplineTarget );
			if ( direction == 0 ) PedBedrooms.Instance.SelectCurrentItem( allowInputLockChange );
		}

		static void SetCameraFocusOnRoom( ManagedEntity entity )
		{
			Assert.IsNotNull( entity );

			FloorAreaPlotInstance plot = entity as FloorAreaPlotInstance;

			// this is possible, as we could be focussed on an entity
			// other that a room when closing the cleanse plot menu
			if ( plot == null )
				return;

			// A camera change happens only for a built plot: the camera focuses on its floor, and
			// a room focus preset is activated if the presets instance exists.
			if ( plot.IsBuilt() && ( CameraManager.Instance != null ) )
			{
				CameraManager.Instance.FocusOnFloor( plot.FloorArea );

				if ( CameraPresets.Instance != null )
				{
					CameraInstance instance = CameraPresets.Instance.CreateCameraInstance( CameraPresets.Instance.RoomFocusDefinition );
					CameraPresets.Instance.ActivateCameraInstance( instance );
				}
			}
		}

		bool GetWeaknessSubGoal( out LevelObjective objective )
		{
			// Looks for a selectable Room objective that the plot reports as its weakness
			// objective; it returns false when there is none.
			objective = Director.Instance.ActiveLevel.Objectives.GetSelectableObjective( k => k.SelectableCategory == ObjectiveCategory.Room && _plot.IsObjectiveWeakness( k ) );

			return ( objective != null );
		}

		void OnClickPinWeakness()
		{
			// If the objective is pinned, the owner's pin is removed. Otherwise all of the owner's
			// Room pins are cleared before this task is pinned with a static camera pairing on the
			// plot. After either path the saved pin state is refreshed and the button is redrawn.
			if ( GetWeaknessSubGoal( out LevelObjective objective ) )
			{
				CameraTargetPreset preset = CommonCameraTargetPresets.OnRoom( _plot, false );
				AddStaticCameraTargetPairing addStaticCameraTargetPairing = new AddStaticCameraTargetPairing( preset, false );

				if ( Director.Instance.ActiveLevel.Objectives.IsPinned( objective ) )
				{
					objective.SetPinWithResult( new RemovePinWhere( PIt.OfOwner( Director.Instance.ActiveLevel.Objectives.PinningOwner<ObjectiveDefinition>() ) ), true );
				}

				else
				{
					objective.SetPinWithResult( new ClearPinsWhere( PIt.OfOwnerAndSelectable( Director.Instance.ActiveLevel.Objectives.PinningOwner<ObjectiveDefinition>(), ObjectiveCategory.Room ) ), true );
					objective.SetPinWithResult( new SetPinTask( objective.Definition.Task, true, addStaticCameraTargetPairing ), true );
				}

				Director.Instance.PinningSaveData.RefreshBoolPinsFromState();

				UpdatePinButton();
			}
		}
	}
}
