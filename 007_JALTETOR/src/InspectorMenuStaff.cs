/*
 * Drives the staff inspector panel: Inspect records the chosen StaffInstance, UpdateState gates
 * the cycle arrows, and RefreshButtons sets each action button's interactable state and the
 * training and break labels from the panel's own flags. Button handlers do one of three things:
 * hand work to InspectorMenuController (beckon and zone widgets, re-inspecting another staff
 * member, the timetable), change the staff timetable through StaffTimetableSystem, or open
 * confirmation dialogs for dismissing and renaming. Renaming takes two steps: the first click
 * reveals the name field and switches off the event system's input module, and EndRename restores
 * both. OpenMenu clears the break, training and threatening-to-leave flags, so these toggles start
 * false on every opening.
 */
using System;
using I2.Loc;
using TMPro;
using JALTETOR.UI;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Entities;
using BELLENO.Core.UI;
using BELLENO.Core.Utils;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JALTETOR
{
	public class InspectorMenuStaff : InspectorMenu
	{
		/// <summary>
		/// Runs base setup first, then clears the sprite handle and gives the photo widget the
		/// staff character customisation system before any staff member is shown.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			this._iconStaffTypeOperationHandle = default(SpriteAsyncOperationHandle);
			this._staffPhotoUI.Initialize(this._worldManager.SystemRegistry.StaffCharacterCustomisationSystem);
		}

		public override void OpenMenu()
		{
			base.OpenMenu();
			// The flags are cleared before the IsOpen check, so they end up false even when the
			// open does not go through.
			this._isOnBreak = false;
			this._isTraining = false;
			this._threateningToLeave = false;
			GlobalEventManager.Instance.OpenPopupRecentlyFinished();
			// Buttons are re-enabled only when the menu really opened with a staff member. The
			// warning reuses the _leaving value from the last RefreshButtons call.
			if (this.IsOpen && this._staff != null)
			{
				this._staffPhotoUI.SetAnimatedParameter();
				this._rootSatisfactionWarning.gameObject.SetActive(this._leaving);
				this._buttonRename.interactable = true;
				this._buttonDismiss.interactable = true;
				this._buttonZone.interactable = true;
				this._buttonCustomise.interactable = true;
				this._buttonPickup.interactable = true;
				this._buttonTakeBreak.interactable = true;
				this._buttonTraining.interactable = true;
				this._buttonTimetable.interactable = true;
				// Gives keyboard or controller navigation a starting button.
				ManagerRegistry.Get<UIManager>().SetSelectedButton(this._buttonPickup);
			}
		}

		public override void CloseMenu(IHUDElement requestFrom = null)
		{
			base.CloseMenu(requestFrom);
			// Undoes the animated state set by OpenMenu, OnPickup and OnZone. IsTrainingPinging
			// then works out _isTraining again from the training and satisfaction systems.
			this._staffPhotoUI.ClearAnimatedParameter();
			this.IsTrainingPinging();
		}

		protected override InspectorTab GetDefaultTab()
		{
			return InspectorTab.Stats;
		}

		/// <summary>
		/// The override lasts for one Inspect call only, which turns it into a tab and then resets
		/// it to None.
		/// </summary>
		public void SetDefaultTabOverride(InspectorMenuStaff.ETabOverride tabOverride)
		{
			this._defaultTabOverride = tabOverride;
		}

		public override void Inspect(ManagedEntity entity)
		{
			// If no staff member is set here, UpdateState returns false and nothing below runs.
			this._staff = this.GetCurrentInspected<StaffInstance>(entity);
			if (this.UpdateState())
			{
				if (base.isAnyTabOpen)
				{
					// Indexed by the ETabOverride value. None (0) gives the default tab, and Mood
					// (1) and Schedule (2) give Stats. Skills (3) and every later value fall past
					// the three entries and get the default tab, which GetDefaultTab also makes
					// Stats.
					InspectorTab[] tabsByOverride = new InspectorTab[]
					{
						this.GetDefaultTab(),
						InspectorTab.Stats,
						InspectorTab.Stats
					};
					int index = (int)this._defaultTabOverride;
					base.SelectTab((index < tabsByOverride.Length) ? tabsByOverride[index] : this.GetDefaultTab());
				}
				this._defaultTabOverride = InspectorMenuStaff.ETabOverride.None;
				if (this._staff != null)
				{
					// The name is copied only when CanRename is true. Null or false leaves the
					// field with its previous text.
					bool? canRename = this._staff.CanRename;
					bool value = true;
					if (canRename.GetValueOrDefault() == value & canRename != null)
					{
						this._inputName.text = this._staff.Name;
					}
				}
				this.RefreshButtons();
			}
		}

		protected override void Update()
		{
			base.Update();
			// Polled every frame so the Cancel button can end a rename that is in progress.
			this.UpdateInput();
		}

		/// <summary>
		/// Returns true whenever a tab is open and a staff member is set. The cycle arrows are
		/// enabled only for a staff member who is in a zone without a CleaningZoneSystem and who is
		/// not Held.
		/// </summary>
		private bool UpdateState()
		{
			bool hasOpenTabAndStaff = base.isAnyTabOpen && this._staff != null;
			bool result;
			if (hasOpenTabAndStaff)
			{
				if (this._staff.Zone == null || this._staff.Zone.HasSystem<CleaningZoneSystem>())
				{
					this._buttonCycleLeft.interactable = false;
					this._buttonCycleRight.interactable = false;
					result = true;
				}
				else
				{
					if (this._staff.Held)
					{
						this._buttonCycleLeft.interactable = false;
						this._buttonCycleRight.interactable = false;
						result = true;
					}
					else
					{
						this._buttonCycleLeft.interactable = true;
						this._buttonCycleRight.interactable = true;
						result = true;
					}
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Scans this staff member's entries in the population satisfaction multi-map and stops at
		/// the first Wage-typed effect. It only ever sets _threateningToLeave to true; OpenMenu is
		/// what clears it.
		/// </summary>
		private bool IsThreateningToLeave()
		{
			bool result;
			using (NativeMultiHashMap<Entity, SatisfactionEffectComponent>.Enumerator enumerator = this._worldManager.SystemRegistry.SatisfactionEffectSystem.populationSatisfactionEffects.GetValuesForKey(this._staff.Entity))
			{
				while (enumerator.MoveNext())
				{
					if (enumerator.Current.type == StaffSatisfactionMajor.Wage)
					{
						this._threateningToLeave = true;
						result = true;
						return result;
					}
				}
			}
			result = false;
			return result;
		}

		protected override void RefreshButtons()
		{
			base.RefreshButtons();
			if (this._staff != null)
			{
				// With _enableMedicalCare off, the leave check is skipped, _leaving is forced
				// false and the warning is hidden.
				if (!this._enableMedicalCare)
				{
					this._leaving = false;
					this._buttonDismiss.interactable = false;
					this._rootSatisfactionWarning.gameObject.SetActive(false);
				}
				else
				{
					this._leaving = this.IsThreateningToLeave();
					this._buttonDismiss.SetLabelColor(LabelConfig.Color.DestructiveTertiary);
					this._buttonDismiss.interactable = true;
					this._rootSatisfactionWarning.gameObject.SetActive(this._leaving);
				}
				// These run after the branch above, so for dismiss they replace whatever that
				// branch set.
				this._buttonPickup.interactable = !this._held;
				this._buttonDismiss.interactable = !this._held;
				this._buttonTraining.interactable = !this._held;
				this._buttonCycleLeft.interactable = !this._held;
				this._buttonCycleRight.interactable = !this._held;
				this._buttonTakeBreak.interactable = !this._held;
				this._buttonTimetable.interactable = !this._held;
				this._buttonZone.interactable = !this._held;
				this._buttonRename.interactable = !this._held;
				this._buttonCustomise.interactable = !this._held;
				// This is the last write for dismiss, so the button is interactable exactly when
				// _leaving is false. A staff member with a Wage effect therefore leaves it
				// disabled.
				this._buttonDismiss.interactable = !this._leaving;
				// The labels follow the panel's own toggles, not the timetable. OnToggleTraining
				// and OnToggleBreak flip those toggles and then call back here.
				if (this._isTraining)
				{
					this._buttonTraining.SetLabel("BUTTON_STAFF_CANCEL_TRAINING");
				}
				else
				{
					this._buttonTraining.SetLabel("BUTTON_STAFF_TRAINING");
				}
				if (this._isOnBreak)
				{
					this._buttonTakeBreak.SetLabel("GENERIC_RETURN_TO_WORK");
				}
				else
				{
					this._buttonTakeBreak.SetLabel("GENERIC_TAKE_A_BREAK");
				}
			}
		}

		protected override void OnCycleLeft()
		{
			this.Cycle(-1);
		}

		protected override void OnCycleRight()
		{
			this.Cycle(1);
		}

		/// <summary>
		/// dir is -1 for left and +1 for right. Cycling works only inside a zone that has a
		/// StorageSystem: FindNext takes the staff storage query for that zone and the staff
		/// member's job type, and steps from the current entity in that direction.
		/// </summary>
		private void Cycle(int dir)
		{
			if (!(this._staff == null || this._staff.Zone == null))
			{
				if (this._staff.Zone.HasSystem<StorageSystem>())
				{
					StaffStorageQuery currentQuery = this._worldManager.SystemRegistry.StaffStorageSystem.GetCurrentQuery(this._staff.Zone.Entity, this._staff.JobType, StaffStorageQuery.Job.None);
					Entity entity = this._staff.Entity;
					// If FindNext returns null, SelectStaff does nothing and the current
					// inspection stays as it is.
					this.SelectStaff(this._staff.Zone.FindNext(currentQuery, entity, dir));
				}
			}
		}

		/// <summary>
		/// Points the shared inspector at the given staff member on the Stats tab and returns
		/// whether one was given.
		/// </summary>
		private bool SelectStaff(StaffInstance staff)
		{
			bool hasStaff = staff != null;
			bool result;
			if (hasStaff)
			{
				ManagerRegistry.Get<InspectorMenuController>().InspectEntity(InspectorTab.Stats, staff.Entity);
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Gives the staff entity to the beckon world-space widget, then closes this panel.
		/// </summary>
		private void OnPickup()
		{
			if (this._staff != null)
			{
				InspectorMenuController inspectorMenuController = ManagerRegistry.Get<InspectorMenuController>();
				BeckonWidgetConfig config = new BeckonWidgetConfig
				{
					BeckonEntity = this._staff.Entity
				};
				this._staffPhotoUI.SetAnimatedParameter();
				inspectorMenuController.SetWidgetDetails(EInspectorWorldspaceWidget.Beckon, config);
				this.CloseMenu(null);
			}
		}

		/// <summary>
		/// ZoneEntity falls back to Entity.Null when the current zone is not a real entity.
		/// </summary>
		private void OnZone()
		{
			InspectorMenuController inspectorMenuController = ManagerRegistry.Get<InspectorMenuController>();
			StaffZoneConfig config = new StaffZoneConfig
			{
				StaffEntity = this._staff.Entity,
				ZoneEntity = (this._staff.Zone.IsRealEntity() ? this._staff.Zone.Entity : Entity.Null)
			};
			this._staffPhotoUI.SetAnimatedParameter();
			inspectorMenuController.SetWidgetDetails(EInspectorWorldspaceWidget.StaffZoneBulb, config);
			this.CloseMenu(null);
		}

		/// <summary>
		/// Both branches open the same OK/Cancel confirmation and differ only in the description
		/// key. The _LOW variant is used while _leaving is true.
		/// </summary>
		private void OnFired()
		{
			if (this._staff != null)
			{
				InspectorMenuController inspectorMenuController = ManagerRegistry.Get<InspectorMenuController>();
				if (this._leaving)
				{
					UIDialogModal.Create<UIDialogModal.ConfigOkCancel>(delegate(int response)
					{
						bool result;
						if (response == 0)
						{
							// _staff is checked again because Inspect can change or clear it while
							// the dialog is open.
							if (this._staff == null)
							{
								result = false;
							}
							else
							{
								// The entity is re-inspected before Destroy, and the inspect
								// target is cleared afterwards.
								inspectorMenuController.InspectEntity(this._staff.Entity, false);
								this._staff.Destroy();
								base.ClearInspectTarget();
								Debug.LogWarning("Dismissing staff " + this._staff.Entity.Index.ToString());
								result = true;
							}
						}
						else
						{
							result = false;
						}
						return result;
					}, new UIDialogModal.ConfigOkCancel
					{
						DialogTitle = "DIALOG_CONFIRM_DISMISS_TITLE",
						DialogDescription = "DIALOG_CONFIRM_DISMISS_DESC_LOW",
						DialogDescriptionArguments = new object[]
						{
							this._staff.Name
						},
						DialogOk = "UIDIALOGMODAL_BUTTON_CONFIRM",
						DialogCancel = "GENERIC_UI_CANCEL"
					}, null);
				}
				else
				{
					UIDialogModal.Create<UIDialogModal.ConfigOkCancel>(delegate(int response)
					{
						bool result;
						if (response == 0)
						{
							if (this._staff == null)
							{
								result = false;
							}
							else
							{
								inspectorMenuController.InspectEntity(this._staff.Entity, false);
								this._staff.Destroy();
								base.ClearInspectTarget();
								Debug.LogWarning("Dismissing staff " + this._staff.Entity.Index.ToString());
								result = true;
							}
						}
						else
						{
							result = false;
						}
						return result;
					}, new UIDialogModal.ConfigOkCancel
					{
						DialogTitle = "DIALOG_CONFIRM_DISMISS_TITLE",
						DialogDescription = "DIALOG_CONFIRM_DISMISS_DESC",
						DialogDescriptionArguments = new object[]
						{
							this._staff.Name
						},
						DialogOk = "UIDIALOGMODAL_BUTTON_CONFIRM",
						DialogCancel = "GENERIC_UI_CANCEL"
					}, null);
				}
			}
		}

		/// <summary>
		/// _isTraining flips every time, but the timetable moves only when its current activity
		/// matches: WORK becomes TRAINING, and TRAINING goes back to WORK. For example, a staff
		/// member on BREAK gets a flipped flag and label while the timetable stays on BREAK.
		/// </summary>
		private void OnToggleTraining()
		{
			if (this._staff != null)
			{
				StaffTimetableSystem staffTimetableSystem = this._worldManager.SystemRegistry.StaffTimetableSystem;
				if (this._isTraining)
				{
					this._isTraining = false;
					if (staffTimetableSystem.GetTimetableActivity(this._staff.Entity) == TimetableActivity.TRAINING)
					{
						staffTimetableSystem.SetTimetableActivity(this._staff.Entity, TimetableActivity.WORK, true);
					}
				}
				else
				{
					this._isTraining = true;
					if (staffTimetableSystem.GetTimetableActivity(this._staff.Entity) == TimetableActivity.WORK)
					{
						staffTimetableSystem.SetTimetableActivity(this._staff.Entity, TimetableActivity.TRAINING, true);
					}
				}
				this.RefreshButtons();
			}
		}

		/// <summary>
		/// Follows the training toggle's pattern, with BREAK in place of TRAINING.
		/// </summary>
		private void OnToggleBreak()
		{
			if (this._staff != null)
			{
				StaffTimetableSystem staffTimetableSystem = this._worldManager.SystemRegistry.StaffTimetableSystem;
				if (this._isOnBreak)
				{
					this._isOnBreak = false;
					if (staffTimetableSystem.GetTimetableActivity(this._staff.Entity) == TimetableActivity.BREAK)
					{
						staffTimetableSystem.SetTimetableActivity(this._staff.Entity, TimetableActivity.WORK, true);
					}
				}
				else
				{
					this._isOnBreak = true;
					if (staffTimetableSystem.GetTimetableActivity(this._staff.Entity) == TimetableActivity.WORK)
					{
						staffTimetableSystem.SetTimetableActivity(this._staff.Entity, TimetableActivity.BREAK, true);
					}
				}
				this.RefreshButtons();
			}
		}

		/// <summary>
		/// Casts a ray from the camera toward the staff member's current position, up to 15 units
		/// against the given layer mask. The customisation menu opens only if the UI manager allows
		/// StaffCustomUI and nothing is hit, and the inspector controller's menu is then closed.
		/// </summary>
		private void OnStaffCustomise()
		{
			if (this._staff != null)
			{
				Transform transform = ManagerRegistry.Get<CameraManager>().transform;
				if (transform != null)
				{
					if (this._uiManager.CanOpenMenu(EInspectorMenu.StaffCustomUI))
					{
						Vector3 position = transform.position;
						Vector3 vector = this._staff.PositionCurrent - position;
						Ray ray = new Ray(position, vector);
						RaycastHit raycastHit;
						if (!Physics.Raycast(ray, out raycastHit, 15f, 4096))
						{
							this._uiManager.OpenMenu<InspectorMenuStaffCustomization>().SetStaff(this._staff);
							ManagerRegistry.Get<InspectorMenuController>().CloseMenu();
						}
					}
				}
			}
		}

		/// <summary>
		/// While the name field is hidden, a click reveals and focuses it, relabels the button as
		/// save, blocks cycling and turns off the current input module. Otherwise the click asks
		/// for confirmation of the typed name.
		/// </summary>
		private void OnRenameClicked()
		{
			if (!this._inputName.gameObject.activeInHierarchy && this._staff != null)
			{
				this._buttonRename.SetLabel("BUTTON_INSPECTOR_RENAME_SAVE");
				this._inputName.Select();
				EventSystem current = EventSystem.current;
				current.SetSelectedGameObject(this._inputName.gameObject);
				this._inputName.gameObject.SetActive(true);
				this._cancelInputPrompt.SetActive(true);
				this._buttonCycleLeft.interactable = false;
				this._buttonCycleRight.interactable = false;
				if (current.currentInputModule != null)
				{
					current.currentInputModule.enabled = false;
				}
			}
			else
			{
				UIDialogModal.ConfigOkCancel configOkCancel = new UIDialogModal.ConfigOkCancel();
				configOkCancel.DialogTitle = "DIALOG_CONFIRM_RENAME_TITLE";
				configOkCancel.DialogDescription = "DIALOG_CONFIRM_RENAME_DESC";
				configOkCancel.DialogDescriptionArguments = new object[]
				{
					this._inputName.text
				};
				configOkCancel.DialogOk = "UIDIALOGMODAL_BUTTON_CONFIRM";
				configOkCancel.DialogCancel = "GENERIC_UI_CANCEL";
				// On OK, the rename ends before the text is stored as the staff name. The last
				// delegate passed to Create also calls EndRename.
				UIDialogModal.Create<UIDialogModal.ConfigOkCancel>(delegate(int response)
				{
					bool result;
					if (response == 0)
					{
						this.EndRename();
						this._staff.Name = this._inputName.text;
						result = true;
					}
					else
					{
						result = false;
					}
					return result;
				}, configOkCancel, delegate
				{
					this.EndRename();
				});
			}
		}

		/// <summary>
		/// End-edit handler. It reads the call state of the rename button's first persistent
		/// onClick listener, treating no listeners as Off, and ends the rename only for Off or
		/// RuntimeOnly. For example, a button with zero persistent listeners always ends the rename
		/// here.
		/// </summary>
		private void OnRenameEnded(string value)
		{
			UnityEventBase onClick = this._buttonRename.onClick;
			UnityEventCallState callState = (onClick.GetPersistentEventCount() > 0) ? onClick.GetPersistentListenerState(0) : UnityEventCallState.Off;
			if (callState == UnityEventCallState.Off || callState == UnityEventCallState.RuntimeOnly)
			{
				this.EndRename();
			}
		}

		/// <summary>
		/// First walks the training system's pending activity-satisfaction changes; the first one
		/// whose entity list lacks this staff member sets _isTraining false and returns false.
		/// Otherwise it looks for a Training effect on this staff member that started at the
		/// current world minute, which sets the flag true. If neither is found, the flag is left as
		/// it was.
		/// </summary>
		private bool IsTrainingPinging()
		{
			bool result;
			using (NativeQueueEx<StaffTrainingSystem.ActivitySatisfactionParameters>.Enumerator pendingChangesEnumerator = this._worldManager.SystemRegistry.StaffTrainingSystem.pendingActivitySatisfactionChanges.GetEnumerator())
			{
				while (pendingChangesEnumerator.MoveNext())
				{
					StaffTrainingSystem.ActivitySatisfactionParameters pendingChange = pendingChangesEnumerator.Current;
					if (!pendingChange.entities.Contains(this._staff.Entity))
					{
						this._isTraining = false;
						result = false;
						return result;
					}
				}
			}
			using (NativeMultiHashMap<Entity, SatisfactionEffectComponent>.Enumerator satisfactionEffectsEnumerator = this._worldManager.SystemRegistry.SatisfactionEffectSystem.populationSatisfactionEffects.GetValuesForKey(this._staff.Entity))
			{
				while (satisfactionEffectsEnumerator.MoveNext())
				{
					SatisfactionEffectComponent satisfactionEffectComponent = satisfactionEffectsEnumerator.Current;
					if (!(satisfactionEffectComponent.major != StaffSatisfactionMajor.Training || satisfactionEffectComponent.StartingMins != this._worldManager.Time.CurrentMinutes))
					{
						this._isTraining = true;
						result = true;
						return result;
					}
				}
			}
			result = false;
			return result;
		}

		public override void UpdateInput()
		{
			base.UpdateInput();
			// Cancel ends the rename only while the rename toggle is on and the name field is
			// visible.
			if (this._buttonRename.isOn && this._inputName.gameObject.activeInHierarchy && Input.GetButtonDown("Cancel"))
			{
				this.EndRename();
			}
		}

		/// <summary>
		/// Reverses OnRenameClicked and needs _staff to be set, because it reads the timetable. The
		/// left arrow stays disabled while the current activity is BREAK, and the right arrow is
		/// always re-enabled. The input module is restored only when both the event system and the
		/// module exist.
		/// </summary>
		private void EndRename()
		{
			this._buttonRename.SetLabel("BUTTON_INSPECTOR_RENAME");
			this._inputName.gameObject.SetActive(false);
			this._cancelInputPrompt.SetActive(false);
			this._buttonCycleLeft.interactable = this._staff.TimetableActivity.ValueRO.m_Current != TimetableActivity.BREAK;
			this._buttonCycleRight.interactable = true;
			EventSystem current = EventSystem.current;
			if (current != null && current.currentInputModule != null)
			{
				current.currentInputModule.enabled = true;
			}
		}

		private void OnOpenTimetable()
		{
			ManagerRegistry.Get<InspectorMenuController>().OpenTimeTable(EProperty.None);
		}

		[SerializeField]
		private TMP_Text _textStaffName;

		[SerializeField]
		private Image _iconStaffBG;

		[SerializeField]
		private Image _iconStaffType;

		[SerializeField]
		private StaffPhotoUI _staffPhotoUI;

		[SerializeField]
		private Transform _rootSatisfactionWarning;

		[SerializeField]
		private UIButton _buttonRename;

		[SerializeField]
		private TMP_InputField _inputName;

		[SerializeField]
		private GameObject _cancelInputPrompt;

		[SerializeField]
		private UIButton _buttonCycleLeft;

		[SerializeField]
		private UIButton _buttonCycleRight;

		[SerializeField]
		private UIButton _buttonPickup;

		[SerializeField]
		private UIButton _buttonDismiss;

		[SerializeField]
		private UIButton _buttonZone;

		[SerializeField]
		private UIButton _buttonCustomise;

		[SerializeField]
		private UIButton _buttonTraining;

		[SerializeField]
		private UIButton _buttonTakeBreak;

		[SerializeField]
		private UIButton _buttonTimetable;

		/// <summary>
		/// The staff member on display, set by Inspect and read by every handler.
		/// </summary>
		private StaffInstance _staff;

		/// <summary>
		/// When true, RefreshButtons disables every action button.
		/// </summary>
		private bool _held;

		/// <summary>
		/// Set by RefreshButtons from IsThreateningToLeave. It disables dismiss and picks which
		/// dismiss dialog text is shown.
		/// </summary>
		private bool _leaving;

		/// <summary>
		/// The panel's own break toggle, reset by OpenMenu and flipped by OnToggleBreak.
		/// </summary>
		private bool _isOnBreak;

		/// <summary>
		/// The panel's own training toggle. OpenMenu resets it, OnToggleTraining flips it, and
		/// IsTrainingPinging may overwrite it.
		/// </summary>
		private bool _isTraining;

		private bool _threateningToLeave;

		private bool _assignedZones;

		private bool _hasMedicalCare;

		/// <summary>
		/// Decides whether RefreshButtons runs the leave check at all.
		/// </summary>
		private bool _enableMedicalCare;

		private InspectorMenuStaff.ETabOverride _defaultTabOverride;

		private SpriteAsyncOperationHandle _iconStaffTypeOperationHandle;

		/// <summary>
		/// The numeric values, None = 0 through JobAssignment = 6, index the tab table in Inspect.
		/// </summary>
		public enum ETabOverride
		{
			None,
			Mood,
			Schedule,
			Skills,
			JobSatisfaction,
			Stats,
			JobAssignment
		}
	}
}
