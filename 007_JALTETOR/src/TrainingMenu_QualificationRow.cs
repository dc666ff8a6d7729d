/*
 * A scroll-list row for one qualification, built on ExpandableScrollViewItem, with serialized
 * references to a select button, name and cost labels and two images. It keeps the TrainingData it
 * was last given and a callback that takes a QualificationDefinition. Each row is created with two
 * SpriteAsyncOperationHandle fields, one for the type icon and one for the qualification image.
 */
using System;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;

namespace JALTETOR
{
    public class TrainingMenu_QualificationRow : ExpandableScrollViewItem
    {
        [SerializeField] private UIButton _selectButton = null;
        [SerializeField] private TMP_Text _nameLabel    = null;
        [SerializeField] private Image _qualificationTypeIcon = null;
        [SerializeField] private Image _qualificationImage = null;
        [SerializeField] private TMP_Text _costLabel = null;

        private TrainingData _currentData = null;
        /// <summary>
        /// Callback set through SetSelectAction; its parameter is a QualificationDefinition, not
        /// the TrainingData stored in _currentData.
        /// </summary>
        private Action<QualificationDefinition> _onSelectAction = null;
        
        /// <summary>
        /// Each image has its own handle, so the two sprite requests are tracked apart from each
        /// other.
        /// </summary>
        private SpriteAsyncOperationHandle _qualificationTypeIconOperationHandle = new ();
        private SpriteAsyncOperationHandle _qualificationImageOperationHandle = new ();

        public override UINavigationFocus NavigationFocus => null;
        public override bool IsExpanded => default;
        
        private void Awake()
        {
        }

        public override void Reset()
        {
        }

        private void OnSelectButtonClicked()
        {
        }

        public override void Refresh(ScrollViewItem.IData dataIn)
        {
        }
        
        public void SetSelectAction(Action<QualificationDefinition> selectAction)
        {
        }
    }
}
