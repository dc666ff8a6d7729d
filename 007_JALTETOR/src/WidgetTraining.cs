/*
 * Shows a staff member's training as a progress bar built from the TrainingProgress numerator and
 * denominator, labelled with the current training's name.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JALTETOR {
	public class WidgetTraining : WidgetActivity {
		//Fields 
		[SerializeField]
		private WidgetBar _barProgress;
		[SerializeField]
		private TMP_Text _textLevel;

		public void Set(StaffInstance staff) {
			_barProgress.Set(staff.TrainingProgress.num, staff.TrainingProgress.den);
			_textLevel.text = staff.traineeResponse.CurrentTraining.name;
			if(staff.TrainingProgress.num >= 100) {
				_textLevel.text = staff.traineeResponse.CurrentTraining.name;
			}
		}

	}
}
