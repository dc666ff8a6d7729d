/*
 * Declares an InspectorMenu subclass for inspecting a club item. It holds serialized references to
 * club and perk text and icons, three InspectorPage panels with a layout group, and member count
 * and level displays. It also holds item and member widget prefabs with their parent transforms,
 * and four action buttons. Private fields track the inspected item, its ClubDefinition, the last
 * item ID and tab, and the created widgets. The base menu's hooks are overridden here, including
 * open, close, tab choice, inspect, update and button refresh.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JALTETOR.BuildEvents.Build.GameItem;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Entities;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JALTETOR
{
    public class InspectorMenuClubItem : InspectorMenu
    {
        [SerializeField] private TMP_Text _textClub;
        [SerializeField] private Image _iconClub;
        [SerializeField] private InspectorPage _pageOverview;
        [SerializeField] private InspectorPage _pageItems;
        [SerializeField] private InspectorPage _pageMembers;
        [SerializeField] private PelteNiaLayoutGroup _pageLayout;
        [SerializeField] private TMP_Text _textMemberCount;
        [SerializeField] private TMP_Text _textLevel;
        [SerializeField] private WidgetBarWithIcon _barLevel;
        [SerializeField] private TMP_Text _textDescription;
        [SerializeField] private Transform _rootPerk;
        [SerializeField] private TMP_Text _textPerk;
        [SerializeField] private Image _iconPerk;
        [SerializeField] private Transform _rootOrbPerk;
        [SerializeField] private TMP_Text _textOrbPerk;
        /// <summary>
        /// A ClubDefinition assigned in the Unity inspector, separate from the runtime _club field.
        /// </summary>
        [SerializeField] private ClubDefinition _orbClubDefinition;
        [SerializeField] private Transform _rootItems;
        [SerializeField] private WidgetClubItem _prefabItemWidget;
        [SerializeField] private Transform _rootMembers;
        [SerializeField] private RectTransform _viewportMembers;
        [SerializeField] private WidgetClubMember _prefabMemberWidget;
        [SerializeField] private UIButton _buttonSell;
        [SerializeField] private UIButton _buttonPickup;
        [SerializeField] private UIButton _buttonCopy;
        [SerializeField] private UIButton _buttonRecruitmentPriority;

        /// <summary>
        /// None of these fields are serialized, so Unity leaves them at their C# defaults (null
        /// references, zero ints) until code assigns them.
        /// </summary>
        private GameItemInstance _item;
        private ClubDefinition _club;
        private int _lastItemID;
        private InspectorTab _lastTab;
        private int _membershipCount;
        /// <summary>
        /// These hold the same component types as _prefabItemWidget and _prefabMemberWidget.
        /// </summary>
        private List<WidgetClubItem> _widgetItems;
        private List<WidgetClubMember> _widgetMembers;
        private HashSet<GameItemLiteDefinition> _items;

        /// <summary>
        /// Two handles, matching by name the two Image fields _iconClub and _iconPerk.
        /// </summary>
        private SpriteAsyncOperationHandle _iconClubOperationHandle;
        private SpriteAsyncOperationHandle _iconPerkOperationHandle;

        protected override void Awake()
        {
        }

        public override void OpenMenu()
        {
        }

        public override void CloseMenu([Optional] IHUDElement requestFrom)
        {
        }

        protected override InspectorTab GetDefaultTab()
        {
            // Yields default(InspectorTab), so the default tab is whatever that type's zero value
            // is.
            return default;
        }

        protected override void SelectTab(InspectorTab selectedTab)
        {
        }

        private void OnCameraPan(float amount)
        {
        }

        private void OnItemPickup(Pickup e)
        {
        }

        public override void Inspect(ManagedEntity entity)
        {
        }

        protected override void Update()
        {
        }

        private void RefreshItems()
        {
        }

        private void RefreshMembers()
        {
        }

        private void ClearWidgets()
        {
        }

        /// <summary>
        /// Takes the club memberships as a list, the same type SortMemberships receives.
        /// </summary>
        private void RefreshWidgets(List<ClubMembership> memberships)
        {
        }

        private void SortMemberships(List<ClubMembership> memberships)
        {
        }

        private void AddAndClearWidgets()
        {
        }

        private void SetupWidgets()
        {
        }

        protected override void RefreshButtons()
        {
        }

        private void OnPickup()
        {
        }

        private void OnToggleRecruitmentPriority()
        {
        }

        private void OnCopy()
        {
        }

        private void OnSell()
        {
        }
    }
}
