/*
 * Draws one row of the qualification list from a TrainingData: its name, an icon loaded through an
 * async sprite handle, and locked, learned and missing markers. Reset releases the icon load the
 * row holds.
 */
using BELLENO;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class TrainingMenu_QualificationSelection_Item : ScrollViewItem
    {
	    [SerializeField] private UIButton _button;
	    [SerializeField] private Image _icon;
	    [SerializeField] private TMP_Text _textName;
	    [SerializeField] private Transform _rootLearned;
	    [SerializeField] private Transform _rootLocked;
	    [SerializeField] private Transform _rootMissing;
		private SpriteAsyncOperationHandle _iconOperationHandle;

		public override UINavigationFocus NavigationFocus => _button;
        public UIButton Button => _button;

		public override void Refresh(IData dataIn)
		{
			TrainingData trainingData = dataIn as TrainingData;
			QualificationDefinition qualification = trainingData.Qualification;
			_textName.text = qualification.DisplayName;
			_iconOperationHandle.Reset(_icon, qualification.IconReferenceSafe);
			_rootLocked.gameObject.SetActive(trainingData.IsLocked);
			_rootLearned.gameObject.SetActive(trainingData.IsLearned);
			// Either a missing item or a missing room is enough to show the missing marker.
			_rootMissing.gameObject.SetActive(trainingData.MissingItem != null || trainingData.MissingRoom != RoomType.None);
		}

		public override void Reset() 
		{
			_iconOperationHandle.Release();
		}
    }
}
