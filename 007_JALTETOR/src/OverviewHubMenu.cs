/*
 * Declares a tabbed overview hub menu built on AnimatedMenuBase, plus a helper that holds an
 * AsyncMenuHandle for it. The menu pairs seven serialized OverviewSubMenu pages with seven UITab
 * fields and a private seven-value enum naming the same sections. It records the current section
 * and submenu, and it exposes the current submenu, the input prompt widget and a
 * CampusOverviewStatsManager to other code. Its entry points are the Unity Awake and OnDestroy
 * overrides, OpenMenu and CloseMenu, ShortcutPressed from IElementWithShortcut, and UpdateInput.
 */
using System.Collections.Generic;
using JALTETOR.UI;
using BELLENO.Core;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Derives from MustCallDestroy and implements IAsyncMenuHandleHelper, with hooks for setup,
    /// menu load and unload, and the shortcut.
    /// </summary>
    public class OverviewHubMenuAsyncHandleHelper : BELLENO.Core.Utils.MustCallDestroy, IAsyncMenuHandleHelper
    {
        /// <summary>
        /// Handle passed to Setup.
        /// </summary>
        private AsyncMenuHandle _handle;
        public void Setup(AsyncMenuHandle handle) { }
        public void OnLoad(MenuBase menu) { }
        public void OnUnload(MenuBase menu) { }
        public void ShortcutPressed() { }
    }

    public partial class OverviewHubMenu : AnimatedMenuBase, IElementWithShortcut
    {
        /// <summary>
        /// One value per overview section, each matched by a page field and a tab field below; for
        /// example, Advice goes with _advicePage and _adviceTab.
        /// </summary>
        private enum EState
        {
            CampusOverview,
            AcademicOverview,
            StaffOverview,
            StudentOverview,
            FinanceOverview,
            Advice,
            Policy,
        }
        /// <summary>
        /// Overridden to false, which opts this menu out of the base class's close-on-close-input
        /// behaviour.
        /// </summary>
        public override bool ShouldCloseOnCloseInput => false;

        /// <summary>
        /// Each section page is assigned in the inspector.
        /// </summary>
        [SerializeField]
        private OverviewSubMenu _campusOverviewPage;
        [SerializeField]
        private OverviewSubMenu _academicOverviewPage;
        [SerializeField]
        private OverviewSubMenu _staffOverviewPage;
        [SerializeField]
        private OverviewSubMenu _studentOverviewPage;
        [SerializeField]
        private OverviewSubMenu _financeOverviewPage;
        [SerializeField]
        private OverviewSubMenu _advicePage;
        [SerializeField]
        private OverviewSubMenu _policyPage;

        /// <summary>
        /// Tabs are listed in the same order as the pages above.
        /// </summary>
        [SerializeField]
        private UITab _campusOverviewTab;

        [SerializeField]
        private UITab _academicOverviewTab;

        [SerializeField]
        private UITab _staffOverviewTab;

        [SerializeField]
        private UITab _studentOverviewTab;

        [SerializeField]
        private UITab _financeOverviewTab;

        [SerializeField]
        private UITab _adviceTab;

        [SerializeField]
        private UITab _policyTab;

        [SerializeField]
        private HubMenuInputPrompt _inputPrompt;

        [SerializeField]
        private RectTransform _inputPromptRightShoulder;
        /// <summary>
        /// Section currently selected, held as one of the seven enum values.
        /// </summary>
        private EState _overviewHubMenuState;

        public CampusOverviewStatsManager StatsManager => _statsManager;

        public HubMenuInputPrompt InputPrompt => _inputPrompt;
        public OverviewSubMenu CurrentSubMenu => _currentSubMenu;

        private OverviewSubMenu _currentSubMenu;

        private static readonly int HideParam;
        private bool _backButtonBlocked;
        private CampusOverviewStatsManager _statsManager;
        private bool _timelineStateBeforeOpening;
        protected override void Awake() { }
        protected override void OnDestroy() { }
        public override void OpenMenu() { }
        public void ShortcutPressed() { }
        public override void CloseMenu(IHUDElement requestFrom = null) { }
        private void ShowCurrentTabContent() { }
        /// <summary>
        /// The target section is typed as EState, so only the seven sections can be requested;
        /// force is optional and defaults to false.
        /// </summary>
        private void SelectTab(EState state, bool force = false) { }
        public override void UpdateInput() { }
        public void SetBackButtonBlocked(bool blocked) { }
        public void CloseAndGoToCourseManagement() { }
        /// <summary>
        /// Prompt entries use the PromptData type nested in HubMenuInputPrompt.
        /// </summary>
        public void SetInputPrompts(List<HubMenuInputPrompt.PromptData> prompts) { }
        static OverviewHubMenu() { }
    }
}
