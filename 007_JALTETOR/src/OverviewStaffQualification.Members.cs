using System;

namespace JALTETOR {
    public partial class OverviewStaffQualification {
        public partial class Data {
            public Data() {
            }

            public Data(QualificationDefinition qualificationDefinition, int qualificationStaffCount, int barMaxValue, Action<OverviewStaffQualification, QualificationDefinition> onPress) {
                QualificationDefinition = qualificationDefinition;
                QualificationStaffCount = qualificationStaffCount;
                BarMaxValue = barMaxValue;
                OnPress = item => onPress?.Invoke(item, qualificationDefinition);
            }
        }

        /// <summary>
        /// Presses this entry: hands it to the current data's press action.
        /// </summary>
        public Action OnPressed => () => _currentData?.OnPress?.Invoke(this);

        /// <summary>
        /// Set when the entry is left out of the list's navigation.
        /// </summary>
        public bool IgnoreList { get; set; }

        public bool Selected { get; private set; }

        public void SetSelected(bool selected) {
            Selected = selected;
        }
    }
}
