/*
 * Defines the room variant of the inspector menu, a subclass of InspectorMenu. It overrides the
 * base menu's lifecycle, open, close, inspect, refresh and cycle hooks, and declares handlers
 * whose parameter types are build, cursor-mode and campus-event messages. Its widgets, button
 * groups and localised strings are assigned through Unity serialization. The inspected room, the
 * event manager, a further RoomButtonGroup and a sprite async operation handle are kept as private
 * runtime state.
 */
using TMPro;
using BELLENO.Core.Addressables;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class InspectorMenuRoom : InspectorMenu
	{
		protected override void Awake()
		{
		}

		public override void OpenMenu()
		{
		}

		/// <summary>
		/// The System.Runtime.InteropServices.Optional attribute marks requestFrom as an optional
		/// parameter in the method's metadata.
		/// </summary>
		public override void CloseMenu([System.Runtime.InteropServices.Optional] IHUDElement requestFrom)
		{
		}

		public override void Inspect(ManagedEntity entity)
		{
		}

		protected override void OnDestroy()
		{
		}

		private void AddListeners()
		{
		}

		private void RemoveListeners()
		{
		}

		protected override void RefreshButtons()
		{
		}

		private void RebuildNavButtons()
		{
		}

		private void SetButtonGroup(bool hasTimetable, bool special, bool hasEvents)
		{
		}

		protected override void RefreshTabs()
		{
		}

		private void OnCreateTemplateClicked()
		{
		}

		private void OnRenameClicked()
		{
		}

		private void EndRename()
		{
		}

		private void OnRenameEnded(string value)
		{
		}

		private void OnRoomDestroyed(JALTETOR.BuildEvents.Build.Room.Destroyed e)
		{
		}

		private void OnAreaConstructionChange(JALTETOR.BuildEvents.Build.FloorArea.ConstructionChange e)
		{
		}

		private void OnAreaRenovationChange(JALTETOR.BuildEvents.Build.FloorArea.RenovationChange e)
		{
		}

		private void OnAreaRenovationComplete(JALTETOR.BuildEvents.Build.FloorArea.RenovationComplete e)
		{
		}

		private void OnDigSiteFloorAmend(JALTETOR.BuildEvents.Build.RoomDigSite.FloorAmend e)
		{
		}

		private void OnDigSiteHeightResetStart(JALTETOR.BuildEvents.Build.RoomDigSite.HeightResetStart e)
		{
		}

		private void OnDigSiteHeightResetComplete(JALTETOR.BuildEvents.Build.RoomDigSite.HeightResetComplete e)
		{
		}

		private void OnDigSiteItemsGenerated(JALTETOR.BuildEvents.Build.RoomDigSite.ItemsGenerated e)
		{
		}

		private void OnCursorModeChange(JALTETOR.BuildEvents.CursorMode.CursorModeChange e)
		{
		}

		protected override void OnCycleLeft()
		{
		}

		protected override void OnCycleRight()
		{
		}

		/// <summary>
		/// Static, so it cannot read the menu's instance state such as _room; the entity to focus
		/// on must be passed in by the caller.
		/// </summary>
		private static void SetCameraFocusOnRoom(ManagedEntity entity)
		{
		}

		private void OnEditOrRenovate()
		{
		}

		private void OnItems()
		{
		}

		private void OnSell()
		{
		}

		private void OnPickUp()
		{
		}

		private void OnPickUpInternal()
		{
		}

		private void OnOpenTimetable()
		{
		}

		private void OnOpenTraining()
		{
		}

		private void OnCopy()
		{
		}

		private void OnRoomCustomise()
		{
		}

		private void OnEvents()
		{
		}

		private void OnCampusEventSetupClosed(CampusEventInstance campusEvent)
		{
		}

		private void OnOpenClosed()
		{
		}

		private void OnMarketingStart()
		{
		}

		private void OnMarketingEnd()
		{
		}

		private void OnResearchStart()
		{
		}

		private void OnResearchEnd()
		{
		}

		private void OnMarketingEnded(JALTETOR.CampusEvents.Marketing.End e)
		{
		}

		private void OnResearchEnded(JALTETOR.CampusEvents.Research.End e)
		{
		}

		private void OnBalanceUpdated(long balance)
		{
		}

		public override void UpdateInput()
		{
		}

		/// <summary>
		/// Returns false for every element, including null, so no close request is ever flagged to
		/// be ignored, whichever HUD element sends it.
		/// </summary>
		public override bool IgnoreCloseRequestFrom(IHUDElement element)
		{
			return false;
		}

		/// <summary>
		/// Private fields marked SerializeField are assigned in the Unity Inspector on the prefab
		/// or scene object, not in code; a reference left unassigned there reads as null at
		/// runtime.
		/// </summary>
		[SerializeField]
		private TMP_Text _textName;

		[SerializeField]
		private Image _icon;

		[SerializeField]
		private Image _iconBackground;

		[SerializeField]
		private UIButton _buttonRename;

		[SerializeField]
		private TMP_InputField _inputName;

		[SerializeField]
		private GameObject _cancelInputPrompt;

		[SerializeField]
		private UITab _tabResidents;

		[SerializeField]
		private PelteNiaLayoutGroup _tabsLayoutGroup;

		[SerializeField]
		private UIButton _buttonCycleLeft;

		[SerializeField]
		private UIButton _buttonCycleRight;

		/// <summary>
		/// Four RoomButtonGroup references are serialized here, while _buttonGroup further down is
		/// a separate runtime field of the same type that Unity does not serialize.
		/// </summary>
		[SerializeField]
		private RoomButtonGroup _buttonGroupEvents;

		[SerializeField]
		private RoomButtonGroup _buttonGroupSpecial;

		[SerializeField]
		private RoomButtonGroup _buttonGroupTeaching;

		[SerializeField]
		private RoomButtonGroup _buttonGroupOther;

		/// <summary>
		/// Localised label text is configured per instance in the Inspector; research and marketing
		/// each have both a start string and an unavailable string.
		/// </summary>
		[SerializeField]
		private LocalisedString _locSellRoom;

		[SerializeField]
		private LocalisedString _locResearchStart;

		[SerializeField]
		private LocalisedString _locResearchUnavailable;

		[SerializeField]
		private LocalisedString _locMarketingStart;

		[SerializeField]
		private LocalisedString _locMarketingUnavailable;

		/// <summary>
		/// Being public, this field is serialized by Unity like the fields above, and any other
		/// code can also read or reassign it directly.
		/// </summary>
		public Transform SelectStaffMenuRoot;

		/// <summary>
		/// The fields from here on are private with no SerializeField attribute, so Unity neither
		/// shows nor saves them; each instance starts with default values, null for reference
		/// types.
		/// </summary>
		private RoomInstance _room;

		private Message _cancelResearchProjectMessage;

		private CampusEventManager _campusEventManager;

		private RoomButtonGroup _buttonGroup;

		private SpriteAsyncOperationHandle _iconOperationHandle;
	}
}
