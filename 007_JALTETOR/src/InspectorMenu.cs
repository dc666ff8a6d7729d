/*
 * Drives a tabbed inspector menu for one entity. It tracks whether input targets the tab title bar
 * or the selected tab's scrolling page, switches tabs, and moves focus through a grid of action
 * buttons. OpenMenu stores the entity, opens the menu, forces the ScrollView state and only then
 * calls the virtual Inspect. Subclasses fill _visibleButtons through RefreshButtons and
 * SetupButton. SetFocus turns a focus change into a state change: the title focus rebuilds the
 * buttons and enters Title, and a focus inside a tab page selects that tab and enters ScrollView.
 * Each frame UpdateInput handles input for the current state, and the navigation helpers read
 * _visibleButtons as a row-major grid in which hidden buttons are skipped.
 */
using static BELLENO.Core.Platform;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.InputSystem;
using TMPro;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.Entities;
using BELLENO.Game;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BELLENO.Core.Input;

namespace JALTETOR
{
    /// <summary>
    /// Input state lives in _currentFocusState and _selectedTab; subclasses can override
    /// GetDefaultTab, Inspect, RefreshButtons, RefreshTabs and the cycle hooks to supply content.
    /// </summary>
    public class InspectorMenu : AnimatedMenuBase
    {
        /// <summary>
        /// Which part of the menu receives navigation input; None makes SetFocusState hand the
        /// focus to the HUD's background panel.
        /// </summary>
        protected enum InspectorFocusState
        {
            None,
            Title,
            ScrollView
        }
    
        /// <summary>
        /// SelectTab hides every entry before showing one, and IncrementTab cycles through them in
        /// array order.
        /// </summary>
        [SerializeField] protected InspectorTab[] _tabs;

        /// <summary>
        /// Both managers are read from their singletons on every access and are not cached.
        /// </summary>
        protected UIManager _uiManager => UIManager.Instance;
        protected WorldManager _worldManager => WorldManager.Instance;
    
        [SerializeField] protected TMP_Text _textTabName;
        [SerializeField] protected UINavigationFocus _titleFocus;
        [SerializeField] private GridLayoutGroup _buttonGridLayout;
        [SerializeField] private PlatformActionImage _titlePlatformImage;
        [SerializeField] protected PlatformActionImage _scrollContentPlatformImage;
        [SerializeField] protected PlatformActionImage _buttonsPlatformImage;
        /// <summary>
        /// UpdateInput reads entries 0 and 1 directly in the ScrollView state, so the array needs
        /// at least two entries.
        /// </summary>
        [SerializeField] private InputDeviceFilterComponent[] _scrollbarActionImages;
        [SerializeField] protected InputDeviceFilterComponent _closeInputPrompt;

        [SerializeField] private PlatformActionImage.ActionItem _titleFocusAction;
        [SerializeField] private PlatformActionImage.ActionItem _scrollFocusAction;
        
        [SerializeField] private InputDeviceFilterComponent _previousTabInputFilter;
        [SerializeField] private InputDeviceFilterComponent _nextTabInputFilter;
        
        protected InspectorUI _parentUI;
        private ManagedEntity _managedEntity;
        /// <summary>
        /// Null when no tab is shown; SelectTab(null) leaves every tab hidden, and CloseMenu resets
        /// it.
        /// </summary>
        protected InspectorTab _selectedTab;
        /// <summary>
        /// Starts as None, the enum's first value, until SetFocusState changes it.
        /// </summary>
        protected InspectorFocusState _currentFocusState;
        /// <summary>
        /// Holds the newly selected tab's previous focus when a focus inside another tab arrives.
        /// While it is non-null, UpdateInput skips all navigation; SetFocusState clears it.
        /// </summary>
        protected UINavigationFocus _focusBeforeChange;
        /// <summary>
        /// Holds the buttons SetupButton added as visible, in call order. Navigation reads the list
        /// as a grid with index = row * buttonsPerRow + column and still checks each button's
        /// Visible flag.
        /// </summary>
        protected List<UIButton> _visibleButtons = new List<UIButton>();

        /// <summary>
        /// Set whenever the mouse wheel moves in the ScrollView state.
        /// </summary>
        private bool _cursorNeedsResetAfterVerticalScroll;
        /// <summary>
        /// When true, UpdateInput returns right after the base call, so no prompt updates or
        /// navigation happen.
        /// </summary>
        private bool _blockInput;
        
        /// <summary>
        /// The menu turns off camera controls while focused, leaves other menus open when it opens,
        /// and closes on the back button.
        /// </summary>
        public override bool AllowCameraControlsOnFocus => false;
        public override bool ShouldCloseOtherMenus => false;

        /// <summary>
        /// The config the inspector pages build their bars from.
        /// </summary>
        public JALTETOR.UI.UIConfig BarConfig => ScriptableObjectSingleton<JALTETOR.UI.UIConfig>.Instance;
        protected override bool CloseOnBackPressed => true;

        /// <summary>
        /// Hides every prompt; UpdateInput later shows some of them again depending on the focus
        /// state.
        /// </summary>
        public void Setup(InspectorUI parentUI)
        {
            _parentUI = parentUI;
            
            UpdateVisibleActionImages(false);
        }
        
        /// <summary>
        /// Order matters here. OpenMenu runs first. The forced ScrollView state then focuses the
        /// selected tab's page, if any, even when the state was already ScrollView. Only after that
        /// is Inspect called with the entity.
        /// </summary>
        public void OpenMenu(ManagedEntity entity)
        {
            _managedEntity = entity;
            
            OpenMenu();
            
            SetFocusState(InspectorFocusState.ScrollView, true);
            
            Inspect(entity);
        }
        
        /// <summary>
        /// SetupButtonNavigation registers this on both focus-in and focus-out of each button. A
        /// focus inside an InspectorTab is forwarded to that tab's menu's SetFocus; any other
        /// element is ignored.
        /// </summary>
        private static void OnNavigationFocusChanged(IHUDElement element)
        {
            if (element is not UINavigationFocus focus)
                return;

            var tab = focus.GetComponentInParent<InspectorTab>();
            
            if (tab == null)
                return;
            
            tab.Menu.SetFocus(focus);
        }

        /// <summary>
        /// The base returns null.
        /// </summary>
        protected virtual InspectorTab GetDefaultTab() => null;

        /// <summary> True while one of the menu's tabs is selected. </summary>
        protected bool isAnyTabOpen => _selectedTab != null;

        /// <summary> Forgets the inspected entity. </summary>
        protected void ClearInspectTarget() => _managedEntity = null;

        /// <summary>
        /// Returns null when the entity is not of type T, since it uses an as cast.
        /// </summary>
        protected T GetCurrentInspected<T>(ManagedEntity managedEntity) where T : ManagedEntity => managedEntity as T;

        /// <summary> Shows or hides every input prompt of the menu at once. </summary>
        private void UpdateVisibleActionImages(bool visible)
        {
            _titlePlatformImage.SetVisible(visible);
            _scrollContentPlatformImage.SetVisible(visible);
            _buttonsPlatformImage.SetVisible(visible);

            foreach (var actionImage in _scrollbarActionImages)
                actionImage.Show(visible);

            _closeInputPrompt.Show(visible);
            _previousTabInputFilter.Show(visible);
            _nextTabInputFilter.Show(visible);
        }

        /// <summary> Sets the label of the tab at the index (ignored when there is no such tab). </summary>
        public void SetTabText(int tabIndex, string text)
        {
            // Negative or too-large indexes and tabs with no Tab object fall through here.
            // Example: with 3 tabs, index 3 fails the length check and nothing changes.
            if (tabIndex < 0 || tabIndex >= _tabs.Length || _tabs[tabIndex].Tab == null)
                return;

            // Passing true includes inactive children, so a label under a hidden tab is still
            // found; only the first TMP_Text found is changed.
            var label = _tabs[tabIndex].Tab.GetComponentInChildren<TMP_Text>(true);

            if (label != null)
                label.text = text;
        }

        /// <summary> Hands the focus back to the HUD's main panel. </summary>
        private void FocusOnMainPanel()
        {
            // The static SetFocus is only called when the manager instance exists, because its
            // BackgroundNavigationFocus is read from that instance.
            if (UINavigationManager.Instance != null)
                UINavigationManager.SetFocus(UINavigationManager.Instance.BackgroundNavigationFocus);
        }
        
        /// <summary>
        /// The base rejects null and otherwise shows nothing; any display of the entity comes from
        /// overrides.
        /// </summary>
        public virtual void Inspect(ManagedEntity entity)
        {
            if (entity == null)
                return;
        }

        /// <summary>
        /// Clears the entity, the tab selection and the button list before the base close, so a
        /// later open starts with no selected tab and an empty list.
        /// </summary>
        public override void CloseMenu([Optional]IHUDElement requestFrom)
        {
            _managedEntity = null;

            _selectedTab = null;

            ClearVisibleButtons();
            
            base.CloseMenu(requestFrom);
        }

        /// <summary>
        /// Hands this menu to each tab through Init.
        /// </summary>
        private void RegisterTabs()
        {
            foreach (var tab in _tabs)
            {
                tab.Init(this);
            }
        }

        /// <summary>
        /// Hides all tabs first so only the chosen one stays visible. A null argument leaves every
        /// tab hidden and keeps the previous name text. The page is focused only in the ScrollView
        /// state, so selecting from the title keeps focus on the title. RefreshButtons runs last,
        /// so overrides see the new _selectedTab.
        /// </summary>
        protected virtual void SelectTab(InspectorTab selectedTab)
        {
            foreach (var tab in _tabs)
            {
                tab.SetVisibility(false);
            }
            
            _selectedTab = selectedTab;

            if (_selectedTab != null)
            {
                _textTabName.text = _selectedTab.DisplayName.ToString();
                
                _selectedTab.SetVisibility(true);
                
                if ( _currentFocusState == InspectorFocusState.ScrollView) _selectedTab.FocusPage();
            }
            
            RefreshButtons();
        }

        /// <summary>
        /// Re-runs SelectTab on the current tab, hiding and showing it again and refreshing the
        /// buttons.
        /// </summary>
        protected virtual void ReOpenSelectedTab() => SelectTab(_selectedTab);

        /// <summary>
        /// Steps through _tabs with wrap-around. With 3 tabs, going +1 from index 2 gives 3, and (3
        /// + 3) % 3 = 0. Going -1 from index 0 gives -1, and (-1 + 3) % 3 = 2. With no selected
        /// tab, IndexOf returns -1, so +1 picks tab 0, while -1 gives -2, which maps to tab 1.
        /// </summary>
        private void IncrementTab(int direction)
        {
            if (_tabs.Length == 0)
                return;

            var index = Array.IndexOf(_tabs, _selectedTab) + direction;

            index = (index + _tabs.Length) % _tabs.Length;

            SelectTab(_tabs[index]);
        }

        /// <summary>
        /// Empty hook called by SelectTab and by the title path of SetFocus; overrides can
        /// repopulate buttons through SetupButton.
        /// </summary>
        protected virtual void RefreshButtons()
        {
        }

        protected virtual void RefreshTabs()
        {
        }

        /// <summary>
        /// Only empties the list; the buttons keep their visibility and handlers.
        /// </summary>
        protected void ClearVisibleButtons()
        {
            _visibleButtons.Clear();
        }
        
        /// <summary>
        /// The action handler is set to null before onPressed is added, so only the latest handler
        /// runs. A visible button is appended on every call, which makes the list order the call
        /// order.
        /// </summary>
        protected void SetupButton(UIButton button, bool enable, bool visible, Action onPressed, bool isPinging = false)
        {
            if (button == null)
                return;
            
            button.interactable = enable;
            if (visible)
                _visibleButtons.Add(button);
            
            button.SetVisibility(visible);
            
            button.OnActionComplete = null;
            button.OnActionComplete += onPressed;

            button.SetPinging(isPinging);
        }

        /// <summary>
        /// The tooltip text is captured by the handler and written each time the button gains
        /// focus; a null button returns before any subscription.
        /// </summary>
        protected void SetupButton(UIButton button, bool enable, bool visible, bool selected, Action onPressed, [Optional] string tooltipText, bool pinging = false)
        {
            SetupButton(button, enable, visible, onPressed, pinging);

            if (button == null)
                return;
            
            if (tooltipText != null)
            {
                button.OnFocusIn += (tooltip) =>
                {
                    tooltip.SetTooltip(tooltipText);
                };
            }
        }
        
        /// <summary>
        /// Counts buttons whose Visible flag is still set and makes that the grid's constraint
        /// count. Example: 4 listed buttons with 1 hidden since being added gives 3.
        /// </summary>
        protected void RefreshButtonGridLayout()
        {
            var columnCount = 0;

            foreach (var button in _visibleButtons)
            {
                if (button.Visible) columnCount++;
            }
            
            _buttonGridLayout.constraintCount = columnCount;
        }

        /// <summary>
        /// Dispatches OnFrameRendered for this context after the base update, every frame.
        /// </summary>
        protected override void Update()
        {
            base.Update();
            
            OnFrameRendered.DispatchForContext();
        }

        /// <summary>
        /// Prompt visibility is updated before the _focusBeforeChange check, so prompts stay
        /// current even while navigation is paused.
        /// </summary>
        public override void UpdateInput()
        {
            base.UpdateInput();
            
            if (_blockInput)
                return;
            
            var input = RewiredInput.Player;

            // Each prompt shows only when its area is not the focused one. The scroll prompt also
            // needs a selected tab with at least one focusable widget.
            _titlePlatformImage.SetVisible(_currentFocusState != InspectorFocusState.Title);
            _scrollContentPlatformImage.SetVisible(_currentFocusState != InspectorFocusState.ScrollView && _selectedTab != null && _selectedTab.HasFocusableWidgets());

            if (_focusBeforeChange)
                return;

            switch (_currentFocusState)
            {
                case InspectorFocusState.Title:

                    // Tab-switch prompts appear only in the Title state and only with two or more
                    // tabs.
                    _previousTabInputFilter.Show(_tabs.Length >= 2);
                    _nextTabInputFilter.Show(_tabs.Length >= 2);
                    
                    // MenuPrev wins over MenuNext in the same frame; both wrap through
                    // IncrementTab.
                    if (GameplayBlocker.PopulateRewiredInput( input.GetButtonDown(RewiredConsts.Action.MenuPrev), true))
                    {
                        IncrementTab(-1);
                    }
                    else if (GameplayBlocker.PopulateRewiredInput( input.GetButtonDown(RewiredConsts.Action.MenuNext), true))
                    {
                        IncrementTab(1);
                    }
                    
                    if (_visibleButtons != null)
                    {
                        // Only the currently focused button reacts, and the loop breaks once focus
                        // has moved, so the new target is not handled again this frame.
                        for (int i = 0; i < _visibleButtons.Count; ++i)
                        {
                            if (!_visibleButtons[i].IsFocused())
                                continue;

                            if (GameplayBlocker.PopulateRewiredInput( input.GetButtonDown(RewiredConsts.Action.MenuRight), true))
                            {
                                // Finds the next visible button after i, wrapping to the start;
                                // the result is -1 when no other button is visible.
                                int targetIndex = GetNextActiveButton(i);

                                if (targetIndex != -1)
                                {
                                    _visibleButtons[targetIndex].SetFocus();

                                    if (!EventSystemExtended.IsLocked)
                                        _visibleButtons[targetIndex].InvokeFocusOut();

                                    break;
                                }
                            }
                            else if (GameplayBlocker.PopulateRewiredInput( input.GetButtonDown(RewiredConsts.Action.MenuLeft), true))
                            {
                                // Scans backwards with wrap-around for the previous visible
                                // button. Example with 4 buttons and i = 0: j = 1 gives (0 - 1 +
                                // 4) % 4 = 3.
                                int targetIndex = -1;

                                for (int j = 1; j < _visibleButtons.Count; ++j)
                                {
                                    var previousIndex = (i - j + _visibleButtons.Count) % _visibleButtons.Count;

                                    if (_visibleButtons[previousIndex].Visible)
                                    {
                                        targetIndex = previousIndex;
                                        break;
                                    }
                                }

                                if (targetIndex != -1)
                                {
                                    _visibleButtons[targetIndex].SetFocus();

                                    if (!EventSystemExtended.IsLocked)
                                        _visibleButtons[targetIndex].InvokeFocusOut();

                                    break;
                                }
                            }
                            else if (GameplayBlocker.PopulateRewiredInput( input.GetButtonDown(RewiredConsts.Action.MenuDown), true) || input.GetButtonDown(RewiredConsts.Action.MenuUp))
                            {
                                // MenuUp gives direction 1, the row above; otherwise it is -1, the
                                // row below. The row size is the grid's constraint count from
                                // RefreshButtonGridLayout. Only the MenuDown read goes through
                                // GameplayBlocker.PopulateRewiredInput.
                                int targetIndex = GetNextRowActiveButton(i, input.GetButtonDown(RewiredConsts.Action.MenuUp) ? 1 : -1, _buttonGridLayout.constraintCount);

                                if (targetIndex != -1)
                                {
                                    _visibleButtons[targetIndex].SetFocus();

                                    if (!EventSystemExtended.IsLocked)
                                        _visibleButtons[targetIndex].InvokeFocusOut();

                                    break;
                                }
                            }
                        }
                    }
                    break;
                case InspectorFocusState.ScrollView:

                    // Tab-switch prompts are hidden while the page has focus.
                    _previousTabInputFilter.Show(false);
                    _nextTabInputFilter.Show(false);
                    
                    if (_selectedTab != null && _selectedTab.PageScrollEnabled)
                    {
                        // Wheel input is only taken when the selected tab allows page scrolling.
                        var mouseScroll = RewiredInput.MousePlayer.GetAxis(RewiredConsts.Action.MouseWheel);

                        if (Mathf.Abs(mouseScroll) > 0.0001f)
                        {
                            _cursorNeedsResetAfterVerticalScroll = true;
                        }
                        
                        // Scaled by the scroll speed setting. UpdateScroll starts from the tab's
                        // Focus, and its result becomes ScrollFocus, which ScrollVertical later
                        // scrolls from.
                        mouseScroll *= Core.GameSettings.Input.ScrollSpeed;
                        
                        _selectedTab.UpdateScroll(mouseScroll, _selectedTab.Focus, out var newFocus);
                        
                        _selectedTab.ScrollFocus = newFocus;
                        
                        // Shown here, then hidden again below when a virtual mouse is over a tab
                        // without focusable widgets.
                        _scrollbarActionImages[0].Show();
                        _scrollbarActionImages[1].Show();

                        // Any vertical right-stick movement switches the virtual mouse on if it is
                        // off, so stick scrolling goes through the virtual mouse.
                        if (Math.Abs(input.GetAxis(RewiredConsts.Action.RightStickVertical)) > 0.0001f)
                        {
                            if (!VirtualMouse.Enabled)
                                RewiredInput.ToggleVirtualMouse();
                        }

                        if (RewiredInput.CurrentMouseInputDeviceType == InputDeviceType.VirtualMouse)
                        {
                            // The stick axis is negated before ScrollVertical scales it by 4.
                            ScrollVertical( RewiredInput.VirtualMousePlayer.GetAxis(RewiredConsts.Action.RightStickVertical) * -1);
                                         
                            if (_selectedTab != null && _selectedTab.HasFocusableWidgets())
                            {
                                _scrollbarActionImages[0].Show();
                                _scrollbarActionImages[1].Show();
                            }
                            else
                            {
                                _scrollbarActionImages[0].Show(false);
                                _scrollbarActionImages[1].Show(false);
                            }
                        }
                    }   
                    else
                    {
                        _scrollbarActionImages[0].Show(false);
                        _scrollbarActionImages[1].Show(false);
                    }
                    
                    // In this state MenuPrev and MenuNext go to the cycle hooks instead of
                    // switching tabs.
                    if (GameplayBlocker.PopulateRewiredInput( input.GetButtonDown(RewiredConsts.Action.MenuPrev)))
                    {
                        OnCycleLeft();
                    }
                    else if (GameplayBlocker.PopulateRewiredInput( input.GetButtonDown(RewiredConsts.Action.MenuNext)))
                    {
                        OnCycleRight();
                    }
                    
                    break;
            }
        }

        /// <summary>
        /// Works like the wheel path, but starts from ScrollFocus instead of Focus and uses a fixed
        /// factor of 4 in place of the scroll speed setting.
        /// </summary>
        private void ScrollVertical(float direction)
        {
            // Vertical
            if (_selectedTab == null || !_selectedTab.PageScrollEnabled)
                return;
            
            _selectedTab.UpdateScroll(4f * direction, _selectedTab.ScrollFocus, out var newFocus);
            
            _selectedTab.ScrollFocus = newFocus;
        }

        /// <summary>
        /// Empty hooks called from the ScrollView state on MenuPrev and MenuNext.
        /// </summary>
        protected virtual void OnCycleLeft() { }

        protected virtual void OnCycleRight() { }

        private void SetFocusState(InspectorFocusState state, bool force = false)
        {
            // Any call, even one that re-enters the current state, drops the pending focus
            // captured in SetFocus, which re-enables input handling in UpdateInput.
            _focusBeforeChange = null;

            // Without force, re-entering the current state does nothing else. OpenMenu forces it so
            // the page is focused even when the state was already ScrollView.
            if (!force && _currentFocusState == state)
                return;
            
            _currentFocusState = state;

            // Title needs no extra work. ScrollView focuses the selected tab's page. None, the
            // default case, gives focus back to the HUD's main panel.
            switch (_currentFocusState)
            {
                case InspectorFocusState.Title:
                    
                    break;
                case InspectorFocusState.ScrollView:
                    if (_selectedTab != null)
                    {
                        _selectedTab.FocusPage();
                    }
                    break;
                default:
                    FocusOnMainPanel();
                    break;
            }
        }
        
        /// <summary>
        /// The title path clears the button list before RefreshButtons, so buttons are collected
        /// afresh, and sizes the grid afterwards so the count matches the new list. Any other focus
        /// picks the first tab whose page holds it; a focus in no tab changes nothing.
        /// </summary>
        public override void SetFocus(UINavigationFocus focus)
        {
            if (focus == _titleFocus)
            {
                _focusBeforeChange = null;
                
                ClearVisibleButtons();
            
                SetFocusState(InspectorFocusState.Title);
                
                RefreshButtons();
                RefreshButtonGridLayout();
                
                return;
            }
            
            foreach (var tab in _tabs)
            {
                if (tab.HasFocusOnPage(focus))
                {
                    if (_selectedTab != tab)
                    {
                        // The tab's previous focus is stored and SelectTab runs; SetFocusState
                        // below clears the stored value again.
                        _focusBeforeChange = tab.Focus;
                        
                        SelectTab(tab);
                    }
                    
                    SetFocusState(InspectorFocusState.ScrollView);
                    
                    tab.OnTabFocusChanged(focus);
                    
                    break;
                }
            }
        }

        /// <summary>
        /// Sets focus callbacks and column and row navigation offsets for _visibleButtons laid out
        /// buttonsPerRow per row. It returns at once for an empty list or a non-positive row size.
        /// Offsets are relative steps that skip hidden buttons.
        /// </summary>
        protected void SetupButtonNavigation(int buttonsPerRow)
        {
            if (_visibleButtons == null || _visibleButtons.Count == 0 || buttonsPerRow <= 0)
                return;

            int end = _visibleButtons.Count - 1;

            for (int i = 0; i < _visibleButtons.Count; ++i)
            {
                var button = _visibleButtons[i];
                
                if (button == null)
                    continue;

                // Removing before adding means repeated calls don't stack handlers on the same
                // button.
                button.FocusInCallback -= OnNavigationFocusChanged;
                button.FocusInCallback += OnNavigationFocusChanged;

                button.FocusOutCallback -= OnNavigationFocusChanged;
                button.FocusOutCallback += OnNavigationFocusChanged;

                // Example with buttonsPerRow 3: i = 4 lies at column 1 of row 1.
                var x = i % buttonsPerRow;
                var y = (int)(i / buttonsPerRow);
                
                var leftOffset = 0;
                var rightOffset = 0;
                
                var horzButtonAbove = 0;
                var horzButtonBelow = 0;
                
                // Search for a horizontal slot on the left
                for (var j = 0; j < buttonsPerRow; j++)
                {
                    // The left search tries offsets 1..buttonsPerRow and wraps past column 0.
                    // Example with 4 per row and x = 0: it checks columns 3, 2, 1, 0, and a hit at
                    // column 3 gives leftOffset = 0 - 3 = -3.
                    var offset = j + 1;
                    var actualOffset = (x < offset) ? (buttonsPerRow - offset) : (x - offset);
                    
                    if (y * buttonsPerRow + actualOffset < _visibleButtons.Count && _visibleButtons[y * buttonsPerRow + actualOffset].Visible)
                    {
                        leftOffset = x - actualOffset;
                        break;
                    }
                }
                
                // Search for a horizontal slot on the right
                for (var j = 0; j < buttonsPerRow; j++)
                {
                    // The right search wraps with a modulo, and the last offset lands on x itself.
                    // Example with 4 per row and x = 3: offset 1 gives column 0, so rightOffset =
                    // 0 - 3 = -3.
                    var offset = j + 1;
                    var actualOffset = (x + offset) % buttonsPerRow;
                    
                    if (y * buttonsPerRow + actualOffset < _visibleButtons.Count && _visibleButtons[y * buttonsPerRow + actualOffset].Visible)
                    {
                        rightOffset = actualOffset - x;
                        break;
                    }
                }
                
                // Search for vertical slots above
                for (var j = 1; j <= y; j++)
                {
                    // Walks up row by row. A row counts as a target if column x or any other
                    // column in it is visible, and the first such row sets horzButtonAbove to
                    // minus its distance. The direct index needs no bounds check because rows
                    // above the current one are full.
                    var nextRow = y - j;
                    var index = nextRow * buttonsPerRow + x;

                    if (_visibleButtons[index].Visible)
                    {
                        horzButtonAbove = -j;
                        break;
                    }

                    var found = false;
                    
                    // Search for a horizontal slot on the left
                    for (var k = 0; k < buttonsPerRow; k++)
                    {
                        var offset = k + 1;
                        var actualOffset = (x < offset) ? (buttonsPerRow - offset) : (x - offset);
                        
                        var roundIndex = nextRow * buttonsPerRow + actualOffset;
                        
                        if (roundIndex < 0 || roundIndex >= _visibleButtons.Count) // this shouldn't happen
                            continue;
                        
                        if (_visibleButtons[roundIndex].Visible)
                        {
                            horzButtonAbove = -j;
                            found = true;
                            break;
                        }
                    }
                    
                    // Search for a horizontal slot on the right
                    for (var k = 0; k < buttonsPerRow; k++)
                    {
                        var offset = k + 1;
                        var actualOffset = (x + offset) % buttonsPerRow;
                        
                        var roundIndex = nextRow * buttonsPerRow + actualOffset;
                        
                        if (roundIndex < 0 || roundIndex >= _visibleButtons.Count) // this shouldn't happen
                            continue;
                        
                        if (_visibleButtons[roundIndex].Visible)
                        {
                            horzButtonAbove = -j;
                            found = true;
                            break;
                        }
                    }
                    
                    if (found)
                        break;
                }
                
                // Search for a vertical slot below
                var yDiff = (int)((end / buttonsPerRow) - y);
                for (var j = 1; j <= yDiff; j ++)
                {
                    var nextRow = y + j;
                    var index = nextRow * buttonsPerRow + x;

                    if (index < _visibleButtons.Count && _visibleButtons[index].Visible)
                    {
                        horzButtonBelow = j;
                        break;
                    }
                    
                    var found = false;
                    
                    // Search for a horizontal slot on the left
                    for (var k = 0; k < buttonsPerRow; k++)
                    {
                        var offset = k + 1;
                        var actualOffset = (x < offset) ? (buttonsPerRow - offset) : (x - offset);
                        
                        var roundIndex = nextRow * buttonsPerRow + actualOffset;
                        
                        if (roundIndex < 0 || roundIndex >= _visibleButtons.Count) // this shouldn't happen
                            continue;
                        
                        if (_visibleButtons[roundIndex].Visible)
                        {
                            horzButtonBelow = j;
                            found = true;
                            break;
                        }
                    }
                    
                    // Search for a horizontal slot on the right
                    for (var k = 0; k < buttonsPerRow; k++)
                    {
                        var offset = k + 1;
                        var actualOffset = (x + offset) % buttonsPerRow;
                        
                        var roundIndex = nextRow * buttonsPerRow + actualOffset;
                        
                        if (roundIndex < 0 || roundIndex >= _visibleButtons.Count) // this shouldn't happen
                            continue;
                        
                        if (_visibleButtons[roundIndex].Visible)
                        {
                            horzButtonBelow = j;
                            found = true;
                            break;
                        }
                    }
                    
                    if (found)
                        break;
                }

                // Manage horizontal offset
                int previousIndex = -1;

                // Finds the previous visible button with wrap-around, the same scan as the
                // MenuLeft handling in UpdateInput.
                for (int j = 1; j < _visibleButtons.Count; ++j)
                {
                    var candidateIndex = (i - j + _visibleButtons.Count) % _visibleButtons.Count;

                    if (_visibleButtons[candidateIndex].Visible)
                    {
                        previousIndex = candidateIndex;
                        break;
                    }
                }

                if (previousIndex != -1)
                {
                    UIButton previousButton = _visibleButtons[previousIndex];

                    if (previousButton != null)
                    {
                        // The previous visible button takes this button's leftOffset as its left
                        // step, with 0 replaced by 1. Its right step is 0 for the last button and
                        // 1 otherwise when no right slot was found; if one was found, it takes the
                        // same value as its left step.
                        previousButton.LeftColumnNavOffset = leftOffset == 0 ? 1 : leftOffset;

                        previousButton.RightColumnNavOffset = rightOffset == 0 ? (i == end ? 0 : 1) : (leftOffset == 0 ? 1 : leftOffset);
                    }
                }

                int nextIndex = GetNextActiveButton(i);

                if (nextIndex != -1)
                {
                    UIButton nextButton = _visibleButtons[nextIndex];

                    if (nextButton != null)
                    {
                        // Mirror case for the next visible button. Its right step is rightOffset,
                        // or 1 if that is 0. Its left step is 0 for the first button and 1
                        // otherwise when no left slot was found; if one was found, it takes the
                        // same value as its right step.
                        nextButton.RightColumnNavOffset = rightOffset == 0 ? 1 : rightOffset;

                        nextButton.LeftColumnNavOffset = leftOffset == 0 ? (i == 0 ? 0 : 1) : (rightOffset == 0 ? 1 : rightOffset);
                    }
                }

                // UI HACK : only works if the first thing in _visibleButtons is our "dismissal" focus
                if (_visibleButtons.Count > 0)
                {
                    // Entry 0 acts as the center button. Each other button in row 0 becomes
                    // center's down target in turn, so the last one in that row keeps it. Each of
                    // those buttons gets center as its own down target and itself as its up
                    // target. Example with 3 per row: after i = 1 and i = 2, center's down target
                    // is button 2.
                    var centerButton = _visibleButtons[0];
                
                    if (y == 0 && i != 0)
                    {
                        centerButton.DownPriorityTarget = button;
                        centerButton.DownPriorityTarget.DownPriorityTarget = centerButton;
                        
                        centerButton.DownPriorityTarget.UpPriorityTarget = centerButton.DownPriorityTarget;
                    }
                }
                
                // Manage vertical offset
                button.UpColumnNavOffset = horzButtonAbove;
                // A value of 0 means no row with a visible button was found in that direction.
                button.DownColumnNavOffset = horzButtonBelow;
            }
        }

        /// <summary>
        /// Returns the first visible button after index, wrapping around and never returning index
        /// itself; -1 if none. Example with 3 buttons and index 2: it checks 0, then 1.
        /// </summary>
        private int GetNextActiveButton(int index)
        {
            for (int j = 1; j < _visibleButtons.Count; ++j)
            {
                var nextIndex = (index + j) % _visibleButtons.Count;
                
                if (_visibleButtons[nextIndex].Visible) return nextIndex;
            }

            return -1;
        }

        /// <summary>
        /// direction 1 searches the rows above and -1 the rows below, nearest first. Both try y + 1
        /// rows, and rows outside the list are skipped by the index checks. In each row, column x
        /// is tried first, then two wrapping column scans shifted by offset.
        /// </summary>
        private int GetNextRowActiveButton(int index, int direction, int rowSize)
        {
            int y = (int)(index / rowSize);
            int x = index % rowSize;
            var offset = direction > 0 ? -1 : 1;
            
            for (int j = 1; j <= y + 1; ++j)
            {
                int nextRow = y - j * direction;

                var nextIndex = nextRow * rowSize + x;
                if (nextIndex >= 0 && nextIndex < _visibleButtons.Count && _visibleButtons[nextIndex].Visible)
                    return nextIndex;
                
                // Search for a horizontal slot on the left
                for (var k = 0; k < rowSize; k++)
                {
                    var toffset = k + 1;
                    // Example going up (offset -1) with rowSize 3 and x = 1: columns 1, 2, 0.
                    var actualOffset = (x + toffset + offset) % rowSize;
                    
                    var roundIndex = nextRow * rowSize + actualOffset;
                    
                    if (roundIndex < 0 || roundIndex >= _visibleButtons.Count) // this shouldn't happen
                        continue;
                    
                    if (_visibleButtons[roundIndex].Visible) return roundIndex;
                }
                
                // Search for a horizontal slot on the right
                for (var k = 0; k < rowSize; k++)
                {
                    var toffset = k + 1;
                    // Example going up with rowSize 3 and x = 1: (1 - 1 - 1 + 3) % 3 = 2, then 1,
                    // then 0.
                    var actualOffset = (x - toffset + offset + rowSize) % rowSize;
                    
                    var roundIndex = nextRow * rowSize + actualOffset;
                    
                    if (roundIndex < 0 || roundIndex >= _visibleButtons.Count) // this shouldn't happen
                        continue;
                    
                    if (_visibleButtons[roundIndex].Visible) return roundIndex;
                }
            }
            
            return -1;
        }
        
        public void SetBlockInput(bool block) => _blockInput = block;
    }
}
