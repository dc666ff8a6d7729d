using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    // Token: 0x02001A19 RID: 6681
    [Serializable]
    public class LoanListItemOfferStateElements
    {
        // Token: 0x040071D6 RID: 29142
        [SerializeField]
        public TMP_Text _loanAmountLabel;

        // Token: 0x040071D7 RID: 29143
        [SerializeField]
        public TMP_Text _loanAmountValue;

        // Token: 0x040071D8 RID: 29144
        [SerializeField]
        public TMP_Text _textRepaymentAPR;

        // Token: 0x040071D9 RID: 29145
        [SerializeField]
        public TMP_Text _textRepaymentPCM;

        // Token: 0x040071DA RID: 29146
        [SerializeField]
        public TMP_Text _textRepaymentOverMonths;

        // Token: 0x040071DB RID: 29147
        [SerializeField]
        public Image _loanAmountBackground;
    }
}
