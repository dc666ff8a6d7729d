/*
 * Defines a scroll view item for a club, with a serializable Data record holding the member count,
 * a bar maximum, a club definition ID, a selection flag and a parameterless press callback.
 * Inspector-assigned references cover the club icon, a no-club icon, an icon background, a name
 * label, a count bar with its animation time, a button, valid and invalid colours and a localised
 * no-club string.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace JALTETOR {
    /// <summary>
    /// Implementation of an overview item displaying a student club,
    /// if there is one, and the amount of students who are members of it
    /// </summary>
    public partial class OverviewStudentClub : ScrollViewItem {
        [Serializable]
        public partial class Data : ScrollViewItem.IData {
            public int ClubMemberCount;
            public int BarMaxValue;
            /// <summary>
            /// Identifies the club by an integer ID, whereas the qualification item holds its
            /// definition object directly.
            /// </summary>
            public int ClubDefinitionID;
            /// <summary>
            /// Takes no arguments, unlike the qualification item's callback, so the handler
            /// receives no reference to the pressed item.
            /// </summary>
            public UnityAction OnPress;
            public bool IsSelected;

            #region IData methods

            /// <summary>
            /// Position of this entry, required by ScrollViewItem.IData.
            /// </summary>
            public int Index { get; set; }

            #endregion
        }

        #region Fields

        [SerializeField]
        Image _clubIcon;
        [SerializeField]
        Image _noClubIcon;
        [SerializeField]
        Image _clubIconBackground;
        [SerializeField]
        TMPro.TMP_Text _clubName;
        [SerializeField]
        OverviewBar _clubCountBar;
        [SerializeField]
        float _barAnimationTimeSeconds;
        [SerializeField]
        UIButton _clubButton;
        [SerializeField]
        Color _validClubColour;
        [SerializeField]
        Color _invalidClubColour;
        [SerializeField]
        LocalisedString _noClubLocalisedString;

        Data _currentData;
        SpriteAsyncOperationHandle _clubIconOperationHandle;

        #endregion

        #region Properties

        /// <summary>
        /// Returns null, so this item supplies no navigation focus of its own.
        /// </summary>
        public override UINavigationFocus NavigationFocus { get { return null; } }

        #endregion

        #region Unity methods

        void Awake() {
        }

        void OnButtonClick() {
        }

        #endregion

        #region ScrollViewItem methods

        public override void Refresh(ScrollViewItem.IData dataIn) {
        }

        public override void Reset() { }
		
		#endregion
    }
}
