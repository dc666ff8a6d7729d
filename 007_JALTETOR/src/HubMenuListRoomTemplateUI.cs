/*
 * Fills one scroll-view row for a room template from RoomsMenu.RoomTemplateData: it sets the
 * title, cost, size, icon, lock state, favourite icons and tooltip, and picks colours from the DLC
 * and affordability flags. For custom templates the delete button opens a confirm/cancel popup
 * through UIManager, and a confirm marks the template deleted with RoomTemplateUtility. The delete
 * flow shares state across calls: _templateToDelete must be set before the popup body is built,
 * and _deletePromptMessage is captured when the popup shows and is dismissed when it is answered.
 * Awake creates the cost text helper that Refresh relies on, and OnDestroy releases the icon
 * handle and disposes that helper.
 */
using System;
using System.Linq;
using JALTETOR;
using I2;
using I2.Loc;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace JALTETOR
{
    public class HubMenuListRoomTemplateUI : HubMenuScrollViewItemUI
    {
        [SerializeField]
        private TMP_Text TitleText;
        [SerializeField]
        private TMP_Text CostText;
        [SerializeField]
        private TMP_Text SizeText;
        [SerializeField]
        private Image ImageCostBackground;
        [SerializeField]
        private GameObject IconCurrency;
        [SerializeField]
        private GameObject IconKudosh;
        [SerializeField]
        private GameObject IconLocked;
        [SerializeField]
        private GameObject IconUnlocked;
        [SerializeField]
        private GameObject IconFavouriteEmpty;
        [SerializeField]
        private GameObject IconFavouriteFilled;
        [SerializeField]
        private TooltipSpawner TooltipSpawner;

        [SerializeField]
        private Image Icon;

        [SerializeField]
        private Image[] IconBG;

        [SerializeField]
        private Color ColorAfforable;

        [SerializeField]
        private Color ColorUnafforable;

        [SerializeField]
        private Color _colorTextEnabled;

        [SerializeField]
        private Color _colorTextDisabled;

        [SerializeField]
        private Material _materialLocked;

        [SerializeField]
        private UIButton _deleteButton;

        [SerializeField]
        private MessagePopupDefinition _deletePromptDefinition;

        /// <summary>
        /// Popup currently shown for deletion, captured in the display callback of
        /// CreateDeleteTemplatePrompt so the response handler can dismiss it.
        /// </summary>
        private Message _deletePromptMessage;

        /// <summary>
        /// Set by OnDeleteTemplateSelected, then read both when the prompt body is built and when a
        /// confirm deletes it.
        /// </summary>
        private RoomTemplate _templateToDelete;

        /// <summary>
        /// Last data passed to Refresh, kept so the tooltip provider can read it later.
        /// </summary>
        private RoomsMenu.RoomTemplateData _roomListData;

        /// <summary>
        /// Handle for the icon load, passed by reference to QueueIconUpdate and released in
        /// OnDestroy.
        /// </summary>
        private SpriteAsyncOperationHandle _iconOperationHandle;

        private FormatCurrencyHelper _costTextHelper;

        private void Awake()
        {
            // Created here, before any Refresh, because Refresh calls Set on it and OnDestroy
            // disposes it.
            _costTextHelper = new FormatCurrencyHelper(CostText, false);
        }

        private void SetIcon(UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite sprite, bool disabled)
        {
            QueueIconUpdate(ref _iconOperationHandle, sprite, Icon);
        }

        public override void Refresh(ScrollViewItem.IData dataIn)
        {
            // The incoming data must be a RoomsMenu.RoomTemplateData, or the cast throws
            // InvalidCastException.
            RoomsMenu.RoomTemplateData roomTemplateData = (RoomsMenu.RoomTemplateData)dataIn;
            _roomListData = roomTemplateData;
            bool isAffordable = roomTemplateData.isAffordable;
            TitleText.SetText(roomTemplateData.name);
            _costTextHelper.Set(roomTemplateData.cost);
            SizeText.SetText(string.Concat(roomTemplateData.TilesRequired, "x#", roomTemplateData.TilesRequired));
            SetIcon(roomTemplateData.currencyType, !isAffordable);
            // DLC templates always get ColorUnafforable; otherwise affordability decides, e.g.
            // isDlc false and isAffordable true gives ColorAfforable.
            Color c = (roomTemplateData.isDlc ? ColorUnafforable : ((!isAffordable) ? ColorUnafforable : ColorAfforable));
            ImageCostBackground.color = c;
            // Every background image in IconBG takes the same colour as the cost background.
            for (int i = 0; i < IconBG.Length; i++)
            {
                IconBG[i].color = c;
            }
            bool isLocked = roomTemplateData.isLocked;
            IconUnlocked.SetActive(!isLocked);
            IconLocked.SetActive(isLocked);
            // A locked template dims its title and cost text and draws its icon with
            // _materialLocked; a null material restores the default.
            Color color = ((!isLocked) ? _colorTextEnabled : _colorTextDisabled);
            TitleText.SetFaceColor(color);
            CostText.SetFaceColor(color);
            Icon.material = (isLocked ? _materialLocked : null);
            TooltipSpawner.TooltipDataProvider = TooltipDataProvider;
            // A null currencyType shows the Kudosh icon instead of the currency icon, so exactly
            // one of the two is active.
            IconCurrency.SetActive(roomTemplateData.currencyType != null);
            IconKudosh.SetActive(roomTemplateData.currencyType == null);
            TooltipSpawner.TooltipDataProvider = TooltipDataProvider;
            // Only custom templates can be deleted, so the button is disabled for all others.
            _deleteButton.SetDisabled(!roomTemplateData.IsCustom);
            if (roomTemplateData.IsCustom)
            {
                // Old listeners are removed first, so a reused row does not also fire a handler
                // captured for earlier data; the new delegate captures this refresh's template.
                _deleteButton.OnClick.RemoveAllListeners();
                _deleteButton.OnClick.AddListener(delegate
                {
                    OnDeleteTemplateSelected(roomTemplateData.template);
                });
            }
            bool currentlyFavorited = roomTemplateData.CurrentlyFavorited;
            IconFavouriteEmpty.SetActive(!currentlyFavorited);
            IconFavouriteFilled.SetActive(currentlyFavorited);
            SetFavorite(currentlyFavorited);
        }

        public void OnDeleteTemplateSelected(RoomTemplate template)
        {
            _templateToDelete = template;
            CreateDeleteTemplatePrompt();
        }

        /// <summary>
        /// The tooltip reads _roomListData when it is shown, so it follows the latest Refresh.
        /// </summary>
        private void TooltipDataProvider(Tooltip tooltipIn)
        {
            tooltipIn.SetText(_roomListData.texture);
        }

        public override void SetFavorite(bool favorite)
        {
            IconFavouriteEmpty.SetActive(!favorite);
            IconFavouriteFilled.SetActive(favorite);
        }

        private void ConstructDeletePrompt(out MessagePopupDefinition outMessageDef)
        {
            outMessageDef = _deletePromptDefinition;
            // The body is rebuilt for every prompt, so it names the template being deleted now.
            // Replaces the %room_name% placeholder in the localized body with the template's name.
            string value = ScriptLocalization.MenuRoom.RoomDeletePromptBody.StringToTranslate.Replace("%room_name%", _templateToDelete.Data.Name);
            outMessageDef.bodyText = value;
        }

        /// <summary>
        /// Source, type and anchor are written into the serialized definition before the body is
        /// built and the popup is shown.
        /// </summary>
        private void CreateDeleteTemplatePrompt()
        {
            _deletePromptDefinition.Source = base.transform;
            _deletePromptDefinition.Type = MessageTypes.ConfirmCancel;
            _deletePromptDefinition.Anchor = PopupAnchor.GameCenter;
            ConstructDeletePrompt(out var outMessageDef);
            // The first callback stores the shown message for later dismissal; the second gets the
            // reply as an int, and only Confirm and Cancel reach the handler, while other replies
            // return false.
            UIManager.Instance.DisplayMessage(outMessageDef, delegate(UIManager obj)
            {
                _deletePromptMessage = obj.CurrentMessage;
            }, delegate(int response)
            {
                ResponseType responseType = (ResponseType)response;
                if (responseType == ResponseType.Confirm || responseType == ResponseType.Cancel)
                {
                    return HandleCancelPromptResponse(response);
                }
                return false;
            });
        }

        /// <summary>
        /// Dismisses the popup if one was captured; a Confirm then deletes _templateToDelete and
        /// returns true, and any other reply clears the message reference and returns false.
        /// </summary>
        private bool HandleCancelPromptResponse(int response)
        {
            if (!ReferenceEquals(_deletePromptMessage, null))
            {
                _deletePromptMessage.Dismiss();
            }
            ResponseType responseType = (ResponseType)response;
            if (responseType == ResponseType.Confirm)
            {
                RoomTemplateUtility.SetDeleted(_templateToDelete);
                return true;
            }
            _deletePromptMessage = null;
            return false;
        }

        /// <summary>
        /// Frees the icon load handle and the cost helper created in Awake.
        /// </summary>
        private void OnDestroy()
        {
            _iconOperationHandle.Release();
            _costTextHelper.Dispose();
        }
    }
}
