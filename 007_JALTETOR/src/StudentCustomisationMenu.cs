/*
 * Lets the player pick a visual override for one student at a time from a scroll list, and move
 * between students with next and previous buttons or menu actions. Opening picks the first student
 * among the staff manager's instances, hooks up the buttons and builds the rows. Row 0 resets to
 * the default look, and the other rows are that student's available overrides. Picking a row swaps
 * the CharacterModuleMod this menu owns (_existingMod) for a new one that grants the override,
 * then rebuilds the list so each row's selected flag follows the staff manager's enabled mods.
 * Moving to another student goes through SetStudent, which settles _existingMod against the
 * outgoing student before the list is rebuilt, and prompts are redrawn after data refreshes or
 * focus changes.
 */
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Events;
using BELLENO.Core;
using BELLENO.Core.Input;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Game;

namespace JALTETOR
{
    public class StudentCustomisationMenu : HubMenuSubMenu
    {
        /// <summary>
        /// Row data for the scroll list; Index 0 is the reset-to-default row and 1..n are override
        /// rows, matching their list positions.
        /// </summary>
        public class CustomisationItemData : ScrollViewItem.IData
		{
            public int Index { get; set; }
            public string Name;
            public AssetReferenceAtlasedSprite IconSprite;
            /// <summary>
            /// Price shown in the can't-afford notice, and taken off the balance, as a negative
            /// amount, on a secondary click.
            /// </summary>
            public int Kudosh;
            public bool CanAfford;
            public IStaffVisualOverrideDefinition Definition;
            public bool IsUnlocked;
            public bool IsSelected;           
        }

        public override HubMenuUI.ESubMenu Type => default;

        [SerializeField] private TMPro.TMP_Text _textName;
        [SerializeField] private StaffPhotoUI _staffPhotoUI;
        [SerializeField] private UIButton _buttonNextStaff;
        [SerializeField] private UIButton _buttonPreviousStaff;

        [SerializeField] private HubMenuInputPrompt.PromptData _selectPrompt;
        [SerializeField] private HubMenuInputPrompt.PromptData _unlockPrompt;
        [SerializeField] private AssetReferenceAtlasedSprite _iconDefault;

        /// <summary>
        /// Override picked by the last click; null means the default look, and it is cleared
        /// whenever the student changes.
        /// </summary>
        private IStaffVisualOverrideDefinition _overrideDefnSelectedItem;
        private StudentInstance _student;
        /// <summary>
        /// The mod this menu last built and applied. It is kept so it can be removed before another
        /// one is applied. DeInitStudents does not clear it, so it survives closing and student
        /// changes.
        /// </summary>
        private CharacterModuleMod _existingMod;

        protected override bool ShouldSetDefaultCategoryOnOpen() => false;

		/// <summary>
		/// Order matters: the student must be chosen before RefreshUI reads _student's definition.
		/// </summary>
		public override void OpenMenu()
		{
            base.OpenMenu();

            InitStudents();
            InitButtons();

            RefreshUI();
        }

		/// <summary>
		/// Clears the student and unhooks the buttons but leaves _existingMod, so an override
		/// applied from this menu stays on the character.
		/// </summary>
		public override void CloseMenu(IHUDElement requestFrom = null)
		{
            base.CloseMenu(requestFrom);
            
            DeInitStudents();
            DeInitButtons();
        }

		protected override string ScrollViewItemTag => null;

		public override void Destroy()
        {
            base.Destroy();
            DeInitStudents();
            DeInitButtons();
        }

        private void InitStudents()
        {
            if(Metagame.Instance == null || Metagame.Instance.GameMode == null)
			{
                return;
			}

            // Takes the first staff instance whose container trait type and definition both mark
            // it as a student; if none matches, _student keeps its current value.
            foreach (var staffMember in Metagame.Instance.GameMode.StaffManager.StaffInstances)
            {
                if (!staffMember.ContainerTrait.Type.IsStudent || !staffMember.Definition.IsStudent)
                {
                    continue;
                }

                // The as-cast yields null for a character that is not a StudentInstance.
                _student = (CharacterInstance)staffMember as StudentInstance;
                break;
            }
        }

        private void DeInitStudents()
        {
            _student = null;
            _overrideDefnSelectedItem = null;
        }

        private void InitButtons()
        {
            // Remove-then-add leaves at most one listener from this menu on each button, even if
            // OpenMenu runs again without CloseMenu.
            if (_buttonNextStaff)
            {
                _buttonNextStaff.onClick.RemoveListener(OnCycleRight);
                _buttonNextStaff.onClick.AddListener(OnCycleRight);
            }

            if (_buttonPreviousStaff)
            {
                _buttonPreviousStaff.onClick.RemoveListener(OnCycleLeft);
                _buttonPreviousStaff.onClick.AddListener(OnCycleLeft);
            }
        }

        private void DeInitButtons()
        {
            if (_buttonNextStaff)
            {
                _buttonNextStaff.onClick.RemoveListener(OnCycleRight);
            }

            if (_buttonPreviousStaff)
            {
                _buttonPreviousStaff.onClick.RemoveListener(OnCycleLeft);
            }
        }

        public override void UpdateInput()
        {
            base.UpdateInput();

            if (IsInputEnabled)
            {
                // When a next button exists but is not interactable, select and unlock input is
                // ignored. With no next button assigned, the input always reaches OnItemClicked.
                if (!_buttonNextStaff || _buttonNextStaff.interactable)
                {
                    if (ControllerActionManager.Instance.GetMenuActionReleased(_selectPrompt.ButtonType) || ControllerActionManager.Instance.GetMenuActionReleased(_unlockPrompt.ButtonType))
                    {
                        CustomisationItemData dataSelected = ListGetSelectedData() as CustomisationItemData;
                        // Row 0 doubles as a student switcher when a next button exists, so
                        // confirming on it moves to the next student instead of resetting the
                        // look. Without that button, confirming row 0 reaches OnItemClicked with a
                        // null Definition and clears the override.
                        if (_buttonNextStaff && dataSelected != null && dataSelected.Index == 0)
                        {
                            OnCycleRight();
                        }
                        else
                        {
                            OnItemClicked(dataSelected);
                        }
                    }
                }

                if (!_buttonPreviousStaff || _buttonPreviousStaff.interactable)
                {
                    if (ControllerActionManager.Instance.GetMenuActionReleased(HubMenuInputPrompt.EButtonType.Cancel))
                    {
                        CustomisationItemData dataSelected = ListGetSelectedData() as CustomisationItemData;
                        // Cancel on row 0 likewise moves back when a previous button exists; on
                        // any other row, or with no row selected, cancel closes the menu.
                        if (_buttonPreviousStaff && dataSelected != null && dataSelected.Index == 0)
                        {
                            OnCycleLeft();
                        }
                        else
                        {
                            CloseMenu();
                        }
                    }
                }
            }
        }

        private void OnCycleLeft()
        {
            Cycle(-1);
        }

        private void OnCycleRight()
        {
            Cycle(1);
        }

        /// <summary>
        /// Steps through StaffInstances from the current student's position in direction dir, +1 or
        /// -1, wrapping at both ends. It takes the first entry that passes the same student test as
        /// InitStudents. Example: with five staff and the current one at 3, dir +1 visits 4, 0, 1
        /// and 2, then returns unchanged on reaching 3 again, so a lone student never switches.
        /// </summary>
        private void Cycle(int dir)
        {
            if(!Metagame.Instance || Metagame.Instance.GameMode == null)
            {
                return;
			}

            StaffManager staffManager = Metagame.Instance.GameMode.StaffManager;
            List<StaffInstance> allStaff = staffManager.StaffInstances;

            // first try to find the one that we currently have
            int index = allStaff.FindIndex((staffInstance)=> staffInstance.Definition == _student.Definition);
            // If the current definition is not found, index and startIndex are both -1. The wrap
            // never lands on -1, so only the tries cap ends the loop, and studentFinal can then
            // still be null when passed on.
            int startIndex = index;

            // update the index
            StaffInstance studentFinal = null;
            int tries = 0;
            // The pre-increment allows at most one candidate per staff entry: tries runs 1..Count.
            while (studentFinal == null && ++tries <= allStaff.Count)
            {
                index += dir;

                if (index >= allStaff.Count)
                {
                    index = 0;
                }
                else if (index < 0)
                {
                    index = allStaff.Count - 1;
                }

                // ok stop looping, we've looped around to our current student...
                if (index == startIndex)
                {
                    return;
                }

                StaffInstance admin = allStaff[index];
                if (admin.ContainerTrait.Type.IsStudent && admin.Definition.IsStudent)
                {
                    studentFinal = admin;
                }
            }

            SetStudent((CharacterInstance)studentFinal as StudentInstance);
        }

		/// <summary>
		/// Needs a current student; with none, the call returns before the new student is stored.
		/// </summary>
		private void SetStudent(StudentInstance student)
        {
            if (!_student)
            {
                return;
            }

            StudentInstance overrideInstanceNew = null;

            CharacterModuleMod.EffectAlteration effectNew = null;

            if (Metagame.Instance != null && Metagame.Instance.GameMode != null)
            {
                // Looks at the first enabled mod that matches the outgoing student by archetype,
                // actor or trait. If _existingMod is set, it looks for the first effect index
                // where that mod holds an alteration and _existingMod holds one with a granted
                // override. That alteration becomes effectNew, and the staff instance named by the
                // old override's character becomes overrideInstanceNew.
                foreach (CharacterModuleMod mod in Metagame.Instance.GameMode.StaffManager.GetEnabledCharacterModuleModsForStaff(_student))
                {
                    if (mod.Staff == _student.Archetype || mod.Actor == _student.Definition.CharacterDefinition || mod.StaffTraits != null && mod.StaffTraits.Contains(_student.Definition.ContainerTrait as StaffTrait))
                    {
                        if (_existingMod != null)
                        {
                            for (int effectIndex = 0; effectIndex < mod.Effects.Count; ++effectIndex)
                            {
                                if (mod.Effects[effectIndex] is CharacterModuleMod.EffectAlteration effectAlteration && _existingMod.Effects[effectIndex] is CharacterModuleMod.EffectAlteration effectOldAlteration && effectOldAlteration.GrantedVisualOverride != null)
                                {
                                    effectNew = effectAlteration;
                                    overrideInstanceNew = Metagame.Instance.GameMode.StaffManager.GetExistingStaffInstance(effectOldAlteration.GrantedVisualOverride.Character.name) as StudentInstance;
                                    break;
                                }
                            }
                        }

                        // Only the first matching mod is examined, whether or not an effect pair
                        // was found in it.
                        break;
                    }
                }
            }

            StudentInstance overrideInstanceOld = _student;
            // Only the first effect of _existingMod is treated as the old alteration.
            CharacterModuleMod.EffectAlteration effectOld = _existingMod?.Effects[0] as CharacterModuleMod.EffectAlteration;

            // Removes the menu's mod from the outgoing student and writes the old override
            // character's name into its student info.
            if (overrideInstanceOld != null && effectOld != null)
            {
                // restore the previous Student being overriden
                Metagame.Instance.GameMode.StaffManager.RemoveCharacterModuleMod(_existingMod, overrideInstanceOld, null);

                overrideInstanceOld.SetStudentInfo(new(overrideInstanceOld.Identity.FirstName, overrideInstanceOld.Identity.LastName,
                    overrideInstanceOld.Definition.VisualOverrideTagOnClassroomEnter,
                    effectOld.GrantedVisualOverride.Character.name, overrideInstanceOld.Scholarship));
            }

            // When a paired override was found, the outgoing student's info takes the new
            // alteration's character name. A fresh mod then grants the outgoing student's own
            // character definition as a visual override to overrideInstanceNew, and that mod
            // becomes _existingMod.
            if (overrideInstanceNew != null && effectNew != null)
            {
                // store info about Student being overriden
                overrideInstanceOld.SetStudentInfo(new(overrideInstanceOld.Identity.FirstName, overrideInstanceOld.Identity.LastName,
                    overrideInstanceOld.Definition.VisualOverrideTagOnClassroomEnter,
                    effectNew.GrantedVisualOverride.Character.name, overrideInstanceOld.Scholarship));

                // override with new student
                _existingMod = new CharacterModuleMod();
                _existingMod.Staff = overrideInstanceNew.Archetype;            // e.g. Student, Faculty
                _existingMod.Actor = overrideInstanceNew.Definition.CharacterDefinition;      // e.g. Generic_Student_01 or Generic_Faculty_01            

                CharacterModuleMod.EffectAlteration effectAlteration = new();

                effectAlteration.GrantedVisualOverride = new AssetReferenceVisualOverride(overrideInstanceOld.Definition.CharacterDefinition);
                _existingMod.Effects.Add(effectAlteration);
                Metagame.Instance.GameMode.StaffManager.ApplyCharacterModuleMod(_existingMod, overrideInstanceNew, null);
            }
            else if (effectOld != null && overrideInstanceOld != null)
            {
                // Otherwise the removed alteration is put back on the outgoing student in a new
                // mod object, so its override remains after switching away.
                _existingMod = new CharacterModuleMod();
                _existingMod.Staff = overrideInstanceOld.Archetype;            // e.g. Student, Faculty
                _existingMod.Actor = overrideInstanceOld.Definition.CharacterDefinition;      // e.g. Generic_Student_01 or Generic_Faculty_01            

                _existingMod.Effects.Add(effectOld);
                Metagame.Instance.GameMode.StaffManager.ApplyCharacterModuleMod(_existingMod, overrideInstanceOld, null);
            }

            // Also clears the picked override, so the new student starts with no pending choice;
            // _existingMod is left as set above.
            DeInitStudents();

            _student = student;

            RefreshUI();
        }

        private void RefreshUI()
        {
            // Cancels any pending photo request before asking for the current student's look, then
            // rebuilds the list.
            _staffPhotoUI.CancelPendingPhotoRequest();
            _staffPhotoUI.SetVisualDefinition(_student.Definition);

            if (_textName)
            {
                _textName.text = _student?.Identity?.DisplayName;
            }

            // The first enabled mod matching the student by archetype, actor or trait decides
            // which row is marked selected; with none, the default row is.
            CharacterModuleMod characterModuleMod = null;

            if (Metagame.Instance != null && Metagame.Instance.GameMode != null)
            {
                var characterModuleMods = Metagame.Instance.GameMode.StaffManager.GetEnabledCharacterModuleModsForStaff(_student);
                foreach (var mod in characterModuleMods)
                {
                    if (mod.Staff == _student.Archetype || mod.Actor == _student.Definition.CharacterDefinition || mod.StaffTraits != null && mod.StaffTraits.Contains(_student.Definition.ContainerTrait as StaffTrait))
                    {
                        characterModuleMod = mod;
                        break;
                    }
                }
            }

            List<ScrollViewItem.IData> dataList = new();

            foreach (IStaffVisualOverrideDefinition visualOverride in StaffVisualOverrideManager.Instance.GetAllOverrides(_student.Definition))
            {
                CustomisationItemData customisationItemData = new();
                customisationItemData.Definition = visualOverride;
                // Indices start at 1 because the default row is inserted at 0 afterwards. Example:
                // three overrides get 1, 2 and 3 and the default row gets 0, so each Index equals
                // its final list position, which UpdateInput uses to spot row 0.
                customisationItemData.Index = dataList.Count + 1;

                // Only the first alteration in the matching mod is compared; the search repeats
                // for each row with the same result.
                CharacterModuleMod.EffectAlteration effectAlteration = null;

                if (characterModuleMod != null)
                {
                    foreach (CharacterModuleMod.EffectBase effectBase in characterModuleMod.Effects)
                    {
                        if (effectBase is CharacterModuleMod.EffectAlteration effectAlterationTest)
                        {
                            effectAlteration = effectAlterationTest;
                            break;
                        }
                    }
                }

                customisationItemData.Name = LocalizationManager.GetTranslation(visualOverride.TermNameKey);

                // A row is selected when the alteration's granted character name equals the
                // override's root character name; with no alteration the left side is null and the
                // row is not selected.
                customisationItemData.IsSelected = effectAlteration?.GrantedVisualOverride.Character.name == visualOverride.RootCharacter.name;

                // Every row built here is unlocked and affordable, and its Kudosh stays 0, so a
                // primary click goes straight to SetSelectedOverride.
                customisationItemData.IsUnlocked = true;
                customisationItemData.CanAfford = true;

                dataList.Add(customisationItemData);
            }

            // insert the reset to default before the others
            var customisationItemDataDefault = new CustomisationItemData();
            customisationItemDataDefault.IconSprite = _iconDefault;
            customisationItemDataDefault.IsSelected = characterModuleMod == null;
            customisationItemDataDefault.Index = 0;
            customisationItemDataDefault.IsUnlocked = true;
            customisationItemDataDefault.CanAfford = true;
            dataList.Insert(0 /* index */, customisationItemDataDefault);

            SetData(dataList, focusAfter: true);
        }

        /// <summary>
        /// Applies the visuals before RefreshUI so the rebuilt list sees the new mod among the
        /// enabled mods and marks the right row. Passing null, as the default row does, removes the
        /// override.
        /// </summary>
        private void SetSelectedOverride(IStaffVisualOverrideDefinition selectedOverride)
        {
            _overrideDefnSelectedItem = selectedOverride;

            // update the student override
            UpdateOverrideVisuals();

            // update item icon...
            RefreshUI();
        }

        /// <summary>
        /// Keeps at most one mod from this menu on the student by removing the previous one before
        /// building a new one. The new mod targets the student's archetype and actor and carries a
        /// single alteration granting the picked override.
        /// </summary>
        private void UpdateOverrideVisuals()
        {
            if (_existingMod != null)
            {
                // remove the previous override
                Metagame.Instance.GameMode.StaffManager.RemoveCharacterModuleMod(_existingMod, _student, null);

                _existingMod = null;
            }

            if (_overrideDefnSelectedItem != null)
            {
                // apply the override
                _existingMod = new CharacterModuleMod();
                _existingMod.Staff = _student.Archetype;            
                _existingMod.Actor = _student.Definition.CharacterDefinition;        

                CharacterModuleMod.EffectAlteration effectAlteration = new();

                effectAlteration.GrantedVisualOverride = new AssetReferenceVisualOverride(_overrideDefnSelectedItem);
                _existingMod.Effects.Add(effectAlteration);
                Metagame.Instance.GameMode.StaffManager.ApplyCharacterModuleMod(_existingMod, _student, null);
            }
        }

        /// <summary>
        /// Acts on unlocked rows only. An unaffordable row brings up the can't-afford notice with
        /// its price and changes nothing; otherwise the row's Definition is applied, which is null
        /// for the default row.
        /// </summary>
        protected override void OnItemClicked(ScrollViewItem.IData dataIn)
        {
            CustomisationItemData customisationItemData = dataIn as CustomisationItemData;
            if (customisationItemData == null)
            {
                return;
            }

            if (!customisationItemData.IsUnlocked)
            {
                return;
            }

            if (Metagame.Instance == null || Metagame.Instance.PlayerCurrencyManager == null)
            {
                return;
            }

            if (!customisationItemData.CanAfford)
            {
                Metagame.Instance.PlayerCurrencyManager.NotifyCantAffordTransaction(customisationItemData.Kudosh);

                return;
            }

            // apply the selection
            SetSelectedOverride(customisationItemData.Definition);
        }

        /// <summary>
        /// Acts on locked rows only. After the same currency checks, it takes the price off by
        /// adjusting the balance by -Kudosh, then applies the override. Example: Kudosh 50 adjusts
        /// the balance by -50.
        /// </summary>
        protected override void OnItemSecondaryClicked(ScrollViewItem.IData dataIn)
        {
            CustomisationItemData customisationItemData = dataIn as CustomisationItemData;
            if (customisationItemData == null)
            {
                return;
            }

            if (customisationItemData.IsUnlocked)
            {
                return;
            }

            if (Metagame.Instance == null || Metagame.Instance.PlayerCurrencyManager == null)
            {
                return;
            }

            if (!customisationItemData.CanAfford)
            {
                Metagame.Instance.PlayerCurrencyManager.NotifyCantAffordTransaction(customisationItemData.Kudosh);
                return;
            }

            // remove kudosh
            Metagame.Instance.PlayerCurrencyManager.AdjustBalance(customisationItemData.Kudosh*-1, true, false);

            // apply the selection
            SetSelectedOverride(customisationItemData.Definition);
        }

        /// <summary>
        /// The passed filter is ignored in favour of GetSortFilter(), and prompts are refreshed
        /// after the rebuild so they describe the newly selected row.
        /// </summary>
        protected override void RebuildItemsAndRefreshData(HubMenuListSortFilter sortFilter)
        {
            base.RebuildItemsAndRefreshData(GetSortFilter());
            RefreshPrompts();
        }

        protected override void RefreshData(HubMenuListSortFilter sortFilter)
        {
            base.RefreshData(GetSortFilter());
            RefreshPrompts();
        }

        

        /// <summary>
        /// Prompts are refreshed here because RefreshPrompts does nothing while the menu is
        /// unfocused.
        /// </summary>
        public override void SetFocus(UINavigationFocus focus)
        {
            base.SetFocus(focus);

            RefreshPrompts();
        }

        private void RefreshPrompts()
        {
            if (!IsFocused)
            {
                return;
            }

            if (HubMenuUI == null)
            {
                return;
            }

            // Both prompts are hidden and unhighlighted first, so with no row selected neither
            // shows and nothing carries over from the previous row.
            _selectPrompt.Hide();
            _selectPrompt.UpdateHighlighted(false);
            _unlockPrompt.Hide();
            _unlockPrompt.UpdateHighlighted(false);

            var dataSelected = ListGetSelectedData() as CustomisationItemData;
            if (dataSelected != null)
            {
                // Unlocked row: the select prompt shows, highlighted and labelled Deselect when
                // the row is already selected and Select otherwise, and interactable only if
                // affordable. Locked row: only the unlock prompt shows.
                if (dataSelected.IsUnlocked)
                {
                    _selectPrompt.ShowAndSetText();
                    _selectPrompt.UpdateHighlighted(dataSelected.IsSelected);
                    _selectPrompt.UpdateInteractable(dataSelected.CanAfford);
                    _unlockPrompt.Hide();

                    if (dataSelected.IsSelected)
                    {
                        _selectPrompt.SetText(I2.Loc.LocalizationManager.GetTranslation("UI/Generic/Deselect"));
                    }
                    else
                    {
                        _selectPrompt.SetText(I2.Loc.LocalizationManager.GetTranslation("UI/Generic/Select"));
                    }
                }
                else
                {
                    _unlockPrompt.ShowAndSetText();
                    _selectPrompt.Hide();
                }
            }
        }
    }
}
