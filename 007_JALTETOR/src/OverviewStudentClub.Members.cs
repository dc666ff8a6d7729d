using System;
using UnityEngine.AddressableAssets;

namespace JALTETOR {
    public partial class OverviewStudentClub {
        public partial class Data {
            public string name;
            /// <summary>
            /// There are two role slots, each with an id and a display name.
            /// </summary>
            public OverviewStudentMenu.StudentDefinitionID firstRole;
            public string firstRoleName;
            public OverviewStudentMenu.StudentDefinitionID secondRole;
            public string secondRoleName;
            /// <summary>
            /// The member names, each followed by ", ".
            /// </summary>
            public string members;
            public string clubDescription;
            /// <summary>
            /// This is called with an int when the club entry is pressed.
            /// </summary>
            public Action<int> onPress;
            /// <summary>
            /// ClubsInspector.Setup passes this id, as a number, to Set.
            /// </summary>
            public OverviewStudentMenu.ClubDefinitionID clubDefinitionID;
            public AssetReferenceAtlasedSprite clubIcon;
        }
    }
}
