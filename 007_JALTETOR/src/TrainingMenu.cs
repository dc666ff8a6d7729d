/*
 * Runs the modal training menu, which switches between a staff list, a qualification list and a
 * qualification inspector, opening or closing TitanHUD to match. OpenMenu with a sub-menu argument
 * is the single entry point. It closes other HUD elements, takes modal focus and prepares the
 * panels for the chosen sub-menu. It then stores the sub-menu, moves input focus, raises
 * OnSubMenuSwitched and opens the chosen panel. ResetFocus and UpdateInput both read the stored
 * sub-menu, and the close methods give up modal focus and set it back to StaffList. Setup and
 * Cleanup attach and detach OnTrainingStarted on the campus data so that the panels refresh when
 * training begins.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace JALTETOR
{

    public class TrainingMenu : AnimatedMenuBase
    {
        protected override bool CloseOnBackPressed => false;

        /// <summary> The kind of device the last menu input came from; sub-menus take gamepad input only. </summary>
        public static ActionSource ActionSource { get; set; } = ActionSource.Mouse;

        public override void OpenMenu()
        {
            // The default open shows the staff list with no staff member or qualification
            // preselected.
            this.OpenMenu(TrainingMenu.TrainingSubMenu.StaffList, null, null);
        }

        public void OpenMenu(TrainingMenu.TrainingSubMenu subMenu, [Optional] StaffInstance staff,
            [Optional] QualificationDefinition qualification)
        {
            // Re-opening the same sub-menu for the same staff member while this menu holds modal
            // focus does nothing, which avoids restarting animations and focus. Another staff
            // member in the inspector forces a refresh.
            if (!HUDManager.Instance.IsModalFocused(this) || this._focusedSubMenu != subMenu ||
                (staff != null && this._qualificationInspector.Staff != staff))
            {
                // Other HUD elements close before this menu takes modal focus.
                HUDManager.Instance.CloseAll();
                HUDManager.Instance.SetModalFocus(this);
                switch (subMenu)
                {
                    case TrainingMenu.TrainingSubMenu.StaffList:
                        // The staff list shows TitanHUD and drops the qualification list without
                        // animation.
                        this.CloseQualificationsSelectImmediately();
                        TitanHUD.Instance.OpenMenu();
                        break;
                    case TrainingMenu.TrainingSubMenu.QualificationList:
                        // When TitanHUD is closed it is opened first, so CloseMenu is called only
                        // after the menu has been opened.
                        if (TitanHUD.Instance.IsMenuClosed)
                        {
                            TitanHUD.Instance.OpenMenu();
                        }

                        TitanHUD.Instance.CloseMenu(Array.Empty<object>());
                        this.CloseQualificationsSelect();
                        break;
                    case TrainingMenu.TrainingSubMenu.QualificationInspector:
                        // The inspector hides both TitanHUD and the qualification list.
                        TitanHUD.Instance.CloseMenu(Array.Empty<object>());
                        this.CloseQualificationsSelectImmediately();
                        break;
                }

                // Focus must be reset after the switch and after the new sub-menu value is
                // stored. ResetFocus reads that value, so focus goes to the sub-menu being chosen.
                this._focusedSubMenu = subMenu;
                this.ResetFocus();
                // The delegate is copied to a local before the null check and the call.
                Action<TrainingMenu.TrainingSubMenu> onSubMenuSwitched = this.OnSubMenuSwitched;
                if (onSubMenuSwitched != null)
                {
                    onSubMenuSwitched(subMenu);
                }

                if (subMenu == TrainingMenu.TrainingSubMenu.QualificationInspector)
                {
                    this.OpenInspector(staff, qualification);
                    return;
                }

                if (subMenu == TrainingMenu.TrainingSubMenu.QualificationList)
                {
                    StaffInstance staff2;
                    // Without a staff argument, the list reuses the staff member the inspector
                    // last held.
                    if ((staff2 = staff) == null)
                    {
                        staff2 = this._qualificationInspector.Staff;
                    }

                    this.OpenQualificationSelect(staff2);
                    return;
                }

                // StaffList and Overview both reach this point, because Overview matches no case
                // in the switch. The staff member is highlighted, and then TitanHUD's CloseMenu is
                // issued through OnInspectorClosed.
                this.OpenStaffList(staff);
                this.OnInspectorClosed();
            }
        }

        /// <summary> The qualification the inspector shows, or null. </summary>
        public QualificationDefinition CurrentQualification => this._qualificationInspector != null ? this._qualificationInspector.Qualification : null;

        /// <summary> Redraws the staff list row and, when it shows this staff member, the inspector. </summary>
        public void UpdateStaff(StaffInstance staff)
        {
            if (this._staffSelection != null)
                this._staffSelection.HighlightStaff(staff, false);
            if (this._qualificationInspector != null && this._qualificationInspector.Staff == staff)
                this._qualificationInspector.UpdatePages();
        }

        public void ShowInspector([Optional] StaffInstance staff, [Optional] QualificationDefinition qualification)
        {
            this.OpenMenu(TrainingMenu.TrainingSubMenu.QualificationInspector, staff, qualification);
        }

        public override void CloseMenu([Optional] IHUDElement requestFrom)
        {
            // Modal focus is released only when this menu holds it, so focus owned by another
            // element is left alone.
            base.CloseMenu(requestFrom);
            if (HUDManager.Instance.IsModalFocused(this))
            {
                HUDManager.Instance.SetModalFocus(null);
            }

            this.ResetFocus();
            // The stored sub-menu returns to StaffList after ResetFocus has already run with the
            // previous value.
            this._focusedSubMenu = TrainingMenu.TrainingSubMenu.StaffList;
            this.CloseQualificationsSelect();
        }

        public override void CloseMenuImmediately()
        {
            // Works like CloseMenu, except that the qualification list is hidden through the path
            // that also detaches its close-complete handler.
            base.CloseMenuImmediately();
            if (HUDManager.Instance.IsModalFocused(this))
            {
                HUDManager.Instance.SetModalFocus(null);
            }

            this.ResetFocus();
            this._focusedSubMenu = TrainingMenu.TrainingSubMenu.StaffList;
            this.CloseQualificationsSelectImmediately();
        }

        public void CloseQualificationsSelect()
        {
            // Does nothing when no qualification list is assigned; otherwise the list is hidden
            // without animation.
            TrainingMenu_QualificationSelection qualificationsList = this._qualificationsList;
            if (qualificationsList == null)
            {
                return;
            }

            qualificationsList.HideInstant();
        }

        public void CloseInspector()
        {
            // Hides the inspector without animation when one is assigned.
            TrainingMenu_QualificationInspector qualificationInspector = this._qualificationInspector;
            if (qualificationInspector == null)
            {
                return;
            }

            qualificationInspector.HideInstant();
        }

        public override void UpdateInput()
        {
            if (TrainingMenu.ActionSource != ActionSource.Gamepad)
            {
                return;
            }

            // Input is forwarded only while this menu holds modal focus, and only to the inspector
            // or the qualification list; the staff list gets nothing here.
            if (HUDManager.Instance.IsModalFocused(this))
            {
                if (this._focusedSubMenu == TrainingMenu.TrainingSubMenu.QualificationInspector)
                {
                    this._qualificationInspector.UpdateInput();
                    return;
                }

                if (this._focusedSubMenu == TrainingMenu.TrainingSubMenu.QualificationList)
                {
                    this._qualificationsList.UpdateInput();
                }
            }
        }

        public override void Destroy()
        {
            // The child panels are destroyed before the base menu.
            TrainingMenu_QualificationSelection qualificationsList = this._qualificationsList;
            if (qualificationsList != null)
            {
                qualificationsList.Destroy();
            }

            TrainingMenu_QualificationInspector qualificationInspector = this._qualificationInspector;
            if (qualificationInspector != null)
            {
                qualificationInspector.Destroy();
            }

            base.Destroy();
        }

        private void ResetFocus()
        {
            // The HUD action set is created on first use and kept for later calls.
            this._hudActions ??= new InputActions.HUDActions();

            var input = SingletonMonoBehaviour<ModdableInput>.Instance;
            // Focus first falls back to the HUD actions and both panels lose HasFocus, so at most
            // one panel holds focus afterwards.
            input.SetFocusInstant(this._hudActions);
            if (this._qualificationsList != null)
            {
                this._qualificationsList.HasFocus = false;
            }

            if (this._qualificationInspector != null)
            {
                this._qualificationInspector.HasFocus = false;
            }

            // Only the inspector and the qualification list take over focus; StaffList and
            // Overview keep the HUD actions.
            if (this._focusedSubMenu == TrainingMenu.TrainingSubMenu.QualificationInspector)
            {
                input.SetFocusInstant(this._qualificationInspector.Actions);
                if (this._qualificationInspector != null)
                {
                    this._qualificationInspector.HasFocus = true;
                    return;
                }
            }
            else if (this._focusedSubMenu == TrainingMenu.TrainingSubMenu.QualificationList)
            {
                input.SetFocusInstant(this._qualificationsList.Actions);
                if (this._qualificationsList != null)
                {
                    this._qualificationsList.HasFocus = true;
                }
            }
        }

        private void OpenInspector(StaffInstance staff, [Optional] QualificationDefinition openToQualification)
        {
            // The inspector receives the staff member and the qualification. The highlight call
            // passes false, where OpenStaffList passes true.
            this._qualificationInspector.SetQualificationData(staff, openToQualification);
            this._staffSelection.HighlightStaff(staff, false);
        }

        private void OpenQualificationSelect(StaffInstance staff)
        {
            this._qualificationsList.Show(staff);
        }

        private void OpenStaffList(StaffInstance staff)
        {
            this._staffSelection.HighlightStaff(staff, true);
        }

        private void Setup()
        {
            CampusPersistentData persistentData = Campus.Instance.PersistentData;
            // Removing the handler before adding it keeps a single subscription when Setup runs
            // more than once.
            persistentData.OnTrainingStarted -= this.OnTrainingStarted;
            CampusPersistentData persistentData2 = Campus.Instance.PersistentData;
            persistentData2.OnTrainingStarted += this.OnTrainingStarted;
        }

        private void Cleanup()
        {
            // Returns early when no Campus instance exists, so Campus.Instance is not read.
            if (!Campus.HasInstance)
            {
                return;
            }

            CampusPersistentData persistentData = Campus.Instance.PersistentData;
            persistentData.OnTrainingStarted -= this.OnTrainingStarted;
        }

        private void CloseQualificationsSelectImmediately()
        {
            // The close-complete handler is detached first, so it does not fire for this instant
            // hide.
            this._qualificationsList.OnCloseComplete -= new Action(this.QualificationSelect_OnCloseComplete);
            this._qualificationsList.HideInstant();
        }

        private void QualificationSelect_OnCloseComplete()
        {
            // The handler removes itself, so it runs once per subscription. It then hides the
            // inspector object and highlights the staff list.
            this._qualificationsList.OnCloseComplete -= new Action(this.QualificationSelect_OnCloseComplete);
            this._qualificationInspector.gameObject.SetActive(false);
            this._staffSelection.HighlightStaff(true);
        }

        private void OnTrainingStarted()
        {
            // When the campus data reports a training start, the list refreshes its items and the
            // inspector refreshes its pages.
            this._qualificationsList.UpdateQualificationItems();
            this._qualificationInspector.UpdatePages();
        }

        private void OnInspectorClosed()
        {
            TitanHUD.Instance.CloseMenu(Array.Empty<object>());
        }

        public enum TrainingSubMenu
        {
            StaffList,
            QualificationList,
            QualificationInspector,
            Overview
        }

        [SerializeField]
        private TrainingMenu_StaffSelection _staffSelection;
        [SerializeField]
        private TrainingMenu_QualificationSelection _qualificationsList;
        [SerializeField]
        private TrainingMenu_QualificationInspector _qualificationInspector;
        /// <summary>
        /// Defaults to StaffList, the first enum value; ResetFocus and UpdateInput read it.
        /// </summary>
        private TrainingMenu.TrainingSubMenu _focusedSubMenu;
        private InputActions.HUDActions _hudActions;
        private static readonly int QualificationsParam;
        /// <summary>
        /// Raised in OpenMenu with the new sub-menu, after focus has moved.
        /// </summary>
        public Action<TrainingMenu.TrainingSubMenu> OnSubMenuSwitched;
    }
}
