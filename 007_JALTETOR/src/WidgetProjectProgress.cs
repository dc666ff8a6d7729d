/*
 * Declares an updating widget for one game item. It is wired in the editor to a name text, an
 * icon, a progress bar and a progress text, and it keeps the item it was given.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace JALTETOR {
    public class WidgetProjectProgress : WidgetUpdate {
        [SerializeField]
        private TMP_Text _textName;
        [SerializeField]
        private Image _icon;
        [SerializeField]
        private WidgetBar _barProgress;
        [SerializeField]
        private TMP_Text _textProgress;
        
        private GameItemInstance _item;
        
        public void Set(GameItemInstance item) {
        }

        public override void Destroy() {
        }

        public override void Refresh() {
        }
    }
}
