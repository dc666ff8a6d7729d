#nullable enable
using System;
using TMPro;
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    /// <summary>
    /// Serializable sort option for an item list, with its label, icon and header button.
    /// </summary>
    [Serializable]
    public abstract class ItemListSorter
    {
        public LocalisedString DisplayName;

        /// <summary>
        /// The sorter's label in the current language.
        /// </summary>
        public string NiceName => DisplayName;
        public Sprite Icon;

        public UIButton HeaderButton;

        /// <summary>
        /// The sorter's key, by which the sort filter enables, disables and orders it.
        /// </summary>
        public string Key = string.Empty;

        /// <summary>
        /// How the list starts: sorted inverted, with this sorter enabled, or with it disabled.
        /// </summary>
        public bool Invert;
        public bool Enable;
        public bool DisableOnInit;

        /// <summary>
        /// The DLC and the entitlement the sorter needs to be offered (empty for none).
        /// </summary>
        public string RequiredDlc = string.Empty;
        public string RequiredEntitlement = string.Empty;

        /// <summary>
        /// Returns below zero, zero or above zero, as for a comparer, for ordering two items.
        /// </summary>
        public abstract int Compare(ISortableItem item1, ISortableItem item2);
    }
}
