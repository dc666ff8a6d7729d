/*
 * Declares a Unity inspector panel that is a subclass of InspectorMenu. It holds references to
 * text, icon, input field, button and widget components, a RoomInstance and a sprite load handle.
 * Its lifecycle overrides, button and event handlers and cycling methods all have empty bodies, so
 * calling any of them returns without changing state. The declared fields are never read or
 * written by the shown code.
 */
using TMPro;
using JALTETOR.BuildEvents.Build.FloorArea;
using JALTETOR.BuildEvents.Build.Room;
using JALTETOR.BuildEvents.CursorMode;
using BELLENO.Core.Addressables;
using BELLENO.Core.Entities;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    /// <summary>
    /// Overrides the InspectorMenu members Awake, OpenMenu, CloseMenu, Inspect, OnDestroy,
    /// RefreshButtons, OnCycleLeft, OnCycleRight, Update and UpdateInput, each with an empty body.
    /// </summary>
    public class InspectorMenuBuilding : InspectorMenu
    {
        /// <summary>
        /// SerializeField makes Unity store these private fields so they can be assigned in the
        /// editor; any left unassigned stay null at runtime.
        /// </summary>
        [SerializeField]
        private TMP_Text _textName;

        [SerializeField]
        private Image _icon;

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
        private UIButton _buttonItems;

        [SerializeField]
        private UIButton _buttonRenovate;

        [SerializeField]
        private UIButton _buttonSell;

        [SerializeField]
        private UIButton _buttonCopy;

        [SerializeField]
        private UIButton _buttonCustomise;

        [SerializeField]
        private WidgetRoomPrestige _widgetRoomPrestige;

        [SerializeField]
        private WidgetRoomAttributes _widgetRoomAttributes;

        [SerializeField]
        private WidgetTextAndMoney _widgetTextAndMoney;

        /// <summary>
        /// Not assigned anywhere in this class, so it keeps its default of null.
        /// </summary>
        private RoomInstance _room;

        /// <summary>
        /// Holds its type's default value because nothing here sets it.
        /// </summary>
        private SpriteAsyncOperationHandle _iconOperationHandle;

        protected override void Awake()
        {
        }

        public override void OpenMenu()
        {
        }

        /// <summary>
        /// The default of null lets callers close the menu without naming the element making the
        /// request.
        /// </summary>
        public override void CloseMenu(IHUDElement requestFrom = null)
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

        /// <summary>
        /// The fully qualified parameter type fixes this handler to the Destroyed event from the
        /// Room build-events namespace.
        /// </summary>
        private void OnRoomDestroyed(JALTETOR.BuildEvents.Build.Room.Destroyed e)
        {
        }

        private void OnAreaConstructionChange(ConstructionChange e)
        {
        }

        private void OnAreaRenovationChange(RenovationChange e)
        {
        }

        private void OnAreaRenovationComplete(RenovationComplete e)
        {
        }

        private void OnCursorModeChange(CursorModeChange e)
        {
        }

        private void Cycle(int dir)
        {
        }

        protected override void OnCycleLeft()
        {
        }

        protected override void OnCycleRight()
        {
        }

        /// <summary>
        /// Being static, it cannot read instance fields such as _room and can use only the entity
        /// passed in.
        /// </summary>
        private static void SetCameraFocusOnRoom(ManagedEntity entity)
        {
        }

        private void OnEditOrRenovate()
        {
        }

        private void OnPickUpInternal()
        {
        }

        private void OnItems()
        {
        }

        private void OnSell()
        {
        }

        private void OnCopy()
        {
        }

        private void OnRoomCustomise()
        {
        }

        protected override void Update()
        {
        }

        /// <summary>
        /// The balance arrives as a long, so money values beyond the int range fit.
        /// </summary>
        private void OnBalanceUpdated(long balance)
        {
        }

        public override void UpdateInput()
        {
        }
    }
}
