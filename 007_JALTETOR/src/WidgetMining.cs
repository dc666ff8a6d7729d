/*
 * Widget for a game item's mining state, with a bar and a label assigned in the inspector; Set
 * stores the item and then refreshes.
 */
using I2.Loc;
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    public class WidgetMining : WidgetUpdate
    {
        [SerializeField]
        private WidgetBar _barMining;
        [SerializeField]
        private TMPro.TMP_Text _textMining;


        /// <summary>
        /// This is written only by Set.
        /// </summary>
        private GameItemInstance _item;

        public void Set(GameItemInstance item)
        {
            _item = item;

            Refresh();
        }

        public override void Destroy()
        {

        }

        public override void Refresh()
        {
            Refresh();
        }
    }
}
