/*
 * Defines an InspectorMenu subclass for inspecting one game item. It overrides the base menu's
 * open, close, update, inspect, tab-selection and tab and button refresh hooks. Its UI references
 * are serialized fields assigned in the Unity editor: name text, icon and background images,
 * overview and stats tabs, sell, pickup, maintenance, upgrade, copy, customise, research and event
 * buttons, an upgrade tooltip spawner and a localised sell string. Alongside them it keeps private
 * runtime state: the current item, a message object, an icon handle and a broken flag.
 */
using System.Runtime.InteropServices;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.UI;
using BELLENO.Core.Localisation;
using BELLENO.Core.Entities;
using BELLENO.Core.UI;
using BELLENO.Core.Addressables;
using JALTETOR.BuildEvents.Build.GameItem;
using UnityEngine.AddressableAssets;
using TMPro;

namespace JALTETOR
{
    public class InspectorMenuItem : InspectorMenu
    {
        /// <summary>
        /// A get-only auto-property can be assigned only in a constructor, and it has its own
        /// backing store, apart from the private _item field below, so setting one does not change
        /// the other.
        /// </summary>
        public GameItemInstance Item { get; }

        public override void OpenMenu()
        {
        }

        private void TooltipDataProvider(Tooltip tooltip)
        {
        }

        /// <summary>
        /// Because of [Optional] without a default value, C# callers may still omit requestFrom,
        /// and the compiler then passes null for this interface-typed parameter.
        /// </summary>
        public override void CloseMenu([Optional] IHUDElement requestFrom)
        {
        }

        protected override void Update()
        {
        }

        private void OnCameraPan(float amount)
        {
        }

        /// <summary>
        /// This OnEventStart is overloaded by a parameterless one further down. When either is
        /// passed as a method group, the target delegate's parameter list decides which overload is
        /// bound.
        /// </summary>
        private void OnEventStart(JALTETOR.CampusEvents.Event.Start e)
        {
        }

        private void OnEventEnd(JALTETOR.CampusEvents.Event.End e)
        {
        }

        private void OnResearchStarted(JALTETOR.CampusEvents.Research.Start e)
        {
        }

        private void OnResearchEnded(JALTETOR.CampusEvents.Research.End e)
        {
        }

        private void OnItemPickup(Pickup e)
        {
        }

        private void OnUpgradeComplete(UpgradeComplete e)
        {
        }

        private void OnCancelMaintenanceRequest(CancelMaintenanceRequest e)
        {
        }

        /// <summary>
        /// AssetReferenceAtlasedSprite is an Addressables reference to a sprite inside a sprite
        /// atlas. It identifies the asset but does not itself hold a loaded sprite.
        /// </summary>
        private AssetReferenceAtlasedSprite GetItemIcon(GameItemInstance item)
        {
            return null;
        }

        public override void Inspect(ManagedEntity entity)
        {
        }

        protected override void RefreshButtons()
        {
        }

        private bool IsUpgradable()
        {
            return default(bool);
        }

        protected override void SelectTab(InspectorTab selectedTab)
        {
        }

        protected override void RefreshTabs()
        {
        }

        private bool HasOverviewInfo()
        {
            return default(bool);
        }

        private void OnPickup()
        {
        }

        private void OnToggleMaintenancePriority()
        {
        }

        private void OnResearchStart()
        {
        }

        private void OnResearchEnd()
        {
        }

        /// <summary>
        /// This is the parameterless overload of OnEventStart. A call with no arguments, or a
        /// subscription to a parameterless delegate, binds here rather than to the version taking
        /// an event argument.
        /// </summary>
        private void OnEventStart()
        {
        }

        private void OnCopy()
        {
        }

        private void OnSell()
        {
        }

        private void OnToggleUpgrade()
        {
        }

        private void OnShowCustomisationMenu()
        {
        }

        private bool IsUpgradePinging()
        {
            return default(bool);
        }

        public bool IsResearchItem(GameItemInstance item)
        {
            return default(bool);
        }

        public bool IsTrainingItem(GameItemInstance item)
        {
            return default(bool);
        }

        public bool IsEventItem(GameItemInstance item)
        {
            return default(bool);
        }

        public bool IsJobAssignItem(GameItemInstance item)
        {
            return default(bool);
        }

        public InspectorMenuItem()
        {
        }

        /// <summary>
        /// Serialized private fields like this one take their values from the saved scene or
        /// prefab. Renaming one drops the assigned reference unless FormerlySerializedAs is added.
        /// </summary>
        [SerializeField]
        private TMP_Text _textName;

        [SerializeField]
        private Image _icon;

        [SerializeField]
        private Image _iconBackground;

        [SerializeField]
        private UITab _tabOverview;

        [SerializeField]
        private UITab _tabStats;

        [SerializeField]
        private UIButton _buttonSell;

        [SerializeField]
        private UIButton _buttonPickup;

        [SerializeField]
        private UIButton _buttonMaintenance;

        [SerializeField]
        private UIButton _buttonUpgrade;

        [SerializeField]
        private UIButton _buttonCancelUpgrade;

        [SerializeField]
        private UIButton _buttonCopy;

        [SerializeField]
        private UIButton _buttonCustomise;

        [SerializeField]
        private UIButton _buttonResearchStart;

        [SerializeField]
        private UIButton _buttonResearchEnd;

        [SerializeField]
        private UIButton _buttonEventStart;

        /// <summary>
        /// These integer arrays come from the saved scene or prefab data, so their contents can
        /// differ between instances of this component.
        /// </summary>
        [SerializeField]
        private int[] _researchItems;

        [SerializeField]
        private int[] _trainingItems;

        [SerializeField]
        private int[] _eventItems;

        [SerializeField]
        private TooltipSpawner _tooltipUpgradeInfo;

        [SerializeField]
        private LocalisedString _locSellItem;

        /// <summary>
        /// A public field of a Unity-serializable type is saved like a [SerializeField] private
        /// one, so this Transform is also set in the editor, and any other code can reassign it.
        /// </summary>
        public Transform SelectStaffMenuRoot;

        /// <summary>
        /// This field is kept apart from the Item property. Being private and without
        /// [SerializeField], it is not saved with the component.
        /// </summary>
        private GameItemInstance _item;

        /// <summary>
        /// This field and the two after it are private and not marked [SerializeField], so Unity
        /// does not save them, and each new instance starts with their default values.
        /// </summary>
        private Message _cancelResearchProjectMessage;

        private SpriteAsyncOperationHandle _iconOperationHandle;

        private bool _wasBroken;
    }
}
