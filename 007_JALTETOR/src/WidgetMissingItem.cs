/*
 * Row for a missing item, with an icon loaded asynchronously from an atlased sprite reference, a
 * text label and a click callback. Set hides the icon with zero alpha until the sprite arrives and
 * then shows it in white; the Item and Quantity properties carry the item data alongside the row.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;

namespace JALTETOR
{
    public class WidgetMissingItem : WidgetUpdate
    {
        [SerializeField]
        private Image _icon;
        [SerializeField]
        private TMPro.TMP_Text _text;
        [SerializeField]
        private UIButton _button;

        private Action _onClicked;

        AsyncOperationHandle<Sprite> _operation;

        private Action<WidgetMissingItem> _func;

        public void Set(AssetReferenceAtlasedSprite icon, string text, Action onClicked)
        {
            _onClicked = onClicked;

            // The sprite is cleared and made fully transparent so that no old or blank image is
            // visible while the load runs.
            this._icon.sprite = null;

            this._icon.color = new Color(1f, 1f, 1f, 0f);

            // The handle is kept in _operation, and the completion callback below fills in the
            // sprite and restores full alpha.
            _operation = icon.LoadAssetAsync<Sprite>();
            AddressablesUtil.RetainAndComplete(_operation, (op) =>
            {
                this._icon.sprite = op.Result;

                this._icon.color = Color.white;

            }, true);

            this._text.text = text;
        }

        public void Get(Action<WidgetMissingItem> func)
        {
            _func = func;

            Refresh();
        }

        /// <summary>
        /// Does nothing when no callback was given.
        /// </summary>
        private void OnClick()
        {
            _onClicked?.Invoke();
        }

        public override void Destroy()
        {
            
        }

        public override void Refresh()
        {
            Refresh();
        }

        /// <summary> The missing item and how many of it the room lacks. </summary>
        public GameItemDefinition Item { get; set; }

        public int Quantity { get; set; }


    }
}
