/*
 * Displays one bar chart row as a scroll view item, with Refresh receiving the row through the
 * IData interface. The item holds a name label, an icon image whose sprite load is tracked by a
 * SpriteAsyncOperationHandle, and a bar RectTransform. It also keeps a list of GameObjects created
 * from a bar prefab.
 */
using System.Collections.Generic;
using TMPro;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class OverviewMenuBarChartBar : ScrollViewItem
    {
        [SerializeField]
        private TMP_Text _textName;

        [SerializeField]
        private Image _imageIcon;

        [SerializeField]
        private RectTransform _barRect;

        [SerializeField]
        private GameObject _prefabBar;
        private List<GameObject> _barInstances;
        private SpriteAsyncOperationHandle _imageIconOperationHandle;

        /// <summary>
        /// Reports null, so this row supplies no navigation focus of its own.
        /// </summary>
        public override UINavigationFocus NavigationFocus => null;

        public override void Refresh(IData dataIn) { }
        public override void Reset() { }
    }
}
