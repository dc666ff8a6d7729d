/*
 * Defines a scroll view item for one staff qualification, paired with a serializable Data record
 * that carries a staff count, a bar maximum, the qualification definition and a press callback.
 * The item keeps inspector-assigned references to a qualification icon and a no-qualification
 * icon, a name label, a count bar with its animation time, a button, known and unknown colours and
 * a localised fallback string.
 */
using System;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR {
    public partial class OverviewStaffQualification : ScrollViewItem {
        [Serializable]
        public partial class Data : ScrollViewItem.IData {
            public int QualificationStaffCount;
            public int BarMaxValue;
            public QualificationDefinition QualificationDefinition;
            /// <summary>
            /// The callback receives the item itself, so a handler can reach the public
            /// QualificationButton of the entry that was pressed.
            /// </summary>
            public Action<OverviewStaffQualification> OnPress;

            #region IData methods

            /// <summary>
            /// Position of this entry, required by ScrollViewItem.IData.
            /// </summary>
            public int Index { get; set; }

            #endregion
        }

        #region Fields

        [SerializeField]
        Image _qualificationIcon;
        [SerializeField]
        Image _noQualificationIcon;
        [SerializeField]
        TMPro.TMP_Text _qualificationName;
        [SerializeField]
        OverviewBar _qualificationCountBar;
        [SerializeField]
        float _barAnimationTimeSeconds;
        [SerializeField]
        UIButton _qualificationButton;
        [SerializeField]
        Color _knownQualificationColour;
        [SerializeField]
        Color _unknownQualificationColour;
        [SerializeField]
        LocalisedString _noQualificationLocalisedString;

        Data _currentData;
        SpriteAsyncOperationHandle _qualificationIconOperationHandle;

        #endregion

        #region Properties

        /// <summary>
        /// Returns null, so this item supplies no navigation focus of its own.
        /// </summary>
        public override UINavigationFocus NavigationFocus { get { return null; } }

        public UIButton QualificationButton { get { return _qualificationButton; } }

        #endregion

        #region ScrollViewItem methods

        public override void Refresh(ScrollViewItem.IData dataIn) {}

        public override void Reset() {}

        #endregion
    }
}
