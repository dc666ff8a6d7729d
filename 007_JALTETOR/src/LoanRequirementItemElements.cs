using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    // Token: 0x02001A1A RID: 6682
    [Serializable]
    public class LoanRequirementItemElements
    {
        // Token: 0x040071DC RID: 29148
        [SerializeField]
        public GameObject _requirementPanel;

        // Token: 0x040071DD RID: 29149
        [SerializeField]
        public TMP_Text _requirementLabel;

        // Token: 0x040071DE RID: 29150
        [SerializeField]
        public TMP_Text _requirementValue;

        // Token: 0x040071DF RID: 29151
        [SerializeField]
        public Image _requirementIcon;

        // Token: 0x040071E0 RID: 29152
        [SerializeField]
        public Image _requirementProgressBar;
    }
}
