/*
 * Fills one scroll-view row for a room from RoomListData: it sets the title, cost, an optional
 * per-tile cost, the icon, the currency icons of each ping, the lock state, the favourite icons
 * and the tooltip. One colour, chosen from the DLC and affordability flags, tints the cost,
 * per-tile cost and icon backgrounds, and a separate background is shown for DLC rooms. The last
 * data given to Refresh is kept for the tooltip, and OnDestroy releases the icon handle and
 * disposes both currency helpers.
 */
using I2;
using I2.Loc;
using JALTETOR;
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
    public class HubMenuListRoomUI : HubMenuScrollViewItemUI
    {
        [SerializeField]
        private TMP_Text TitleText;
        [SerializeField]
        private TMP_Text CostText;
        [SerializeField]
        private Image ImageCostBackground;
        [SerializeField]
        private Image ImageCostPerTileBackground;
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
        private Image DLCBG;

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
        private PingComponent[] _pings;

        [SerializeField]
        private Transform _rootCost;

        [SerializeField]
        private Transform _rootCostPerTile;

        [SerializeField]
        private TMP_Text _textCostPerTile;

        /// <summary>
        /// Handle for the icon load, passed by reference to QueueIconUpdate and released in
        /// OnDestroy.
        /// </summary>
        private SpriteAsyncOperationHandle _iconOperationHandle;

        /// <summary>
        /// Formats the total cost into CostText; Refresh calls Set on it, and OnDestroy disposes
        /// it.
        /// </summary>
        private FormatCurrencyHelper _costTextHelper;

        /// <summary>
        /// Formats the per-tile cost; Refresh uses it only when that cost is above zero.
        /// </summary>
        private FormatCurrencyHelper _costPerTileTextHelper;

        /// <summary>
        /// Last data given to Refresh, read by the tooltip provider when the tooltip opens.
        /// </summary>
        private RoomListData _roomListData;

        private void SetIcon(UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite sprite, bool disabled)
        {
            QueueIconUpdate(ref _iconOperationHandle, sprite, Icon);
        }

        public override void Refresh(ScrollViewItem.IData dataIn)
        {
            // The cast throws InvalidCastException unless the data is a RoomListData, and the
            // result is stored for the tooltip.
            RoomListData roomListData = _roomListData = (RoomListData)dataIn;
            bool isAffordable = roomListData.isAffordable;
            // A per-tile cost of zero or less hides its row and skips Set, e.g. costPerTile 0
            // leaves the old text in place but hidden.
            _rootCostPerTile.gameObject.SetActive(roomListData.costPerTile > 0);
            if (roomListData.costPerTile > 0)
            {
                _costPerTileTextHelper.Set(roomListData.costPerTile);
            }
            TitleText.SetText(roomListData.name);
            _costTextHelper.Set(roomListData.cost);
            SetIcon(roomListData.currencyType, !isAffordable);
            // DLC rooms always get ColorUnafforable; otherwise affordability decides, e.g. isDlc
            // false and isAffordable false also gives ColorUnafforable.
            Color c = (roomListData.isDlc ? ColorUnafforable : ((!isAffordable) ? ColorUnafforable : ColorAfforable));
            // Each ping takes the room's currency type, including null.
            for (int i = 0; i < _pings.Length; i++)
            {
                _pings[i].UpdateIcon(roomListData.currencyType);
            }
            ImageCostBackground.color = c;
            // The cost and per-tile cost backgrounds and every IconBG image share one colour.
            ImageCostPerTileBackground.color = c;
            for (int j = 0; j < IconBG.Length; j++)
            {
                IconBG[j].color = c;
            }
            DLCBG.gameObject.SetActive(roomListData.isDlc);
            bool isLocked = roomListData.isLocked;
            IconUnlocked.SetActive(!isLocked);
            IconLocked.SetActive(isLocked);
            Color color = ((!isLocked) ? _colorTextEnabled : _colorTextDisabled);
            TitleText.SetFaceColor(color);
            CostText.SetFaceColor(color);
            // Locked rooms draw their icon with _materialLocked; a null material restores the
            // default.
            Icon.material = (isLocked ? _materialLocked : null);
            TooltipSpawner.TooltipDataProvider = TooltipDataProvider;
            // A null currencyType shows the Kudosh icon instead of the currency icon.
            IconCurrency.SetActive(roomListData.currencyType != null);
            IconKudosh.SetActive(roomListData.currencyType == null);
            bool currentlyFavorited = roomListData.CurrentlyFavorited;
            IconFavouriteEmpty.SetActive(!currentlyFavorited);
            IconFavouriteFilled.SetActive(currentlyFavorited);
            SetFavorite(currentlyFavorited);
        }

        private void TooltipDataProvider(Tooltip tooltipIn)
        {
            tooltipIn.SetText(_roomListData.texture);
        }

        public override void SetFavorite(bool favorite)
        {
            IconFavouriteEmpty.SetActive(!favorite);
            IconFavouriteFilled.SetActive(favorite);
        }

        /// <summary>
        /// Frees the icon handle and disposes both currency helpers.
        /// </summary>
        private void OnDestroy()
        {
            _iconOperationHandle.Release();
            _costTextHelper.Dispose();
            _costPerTileTextHelper.Dispose();
        }
    }
}
