using System;
using UnityEngine;
using UnityEngine.UI;
using BELLENO.Core.Addressables;
using TMPro;

namespace JALTETOR {
    /// <summary>
    /// Shows one personal goal with an optional progress root and a missing-item root; as a
    /// WidgetUpdate it is redrawn through Refresh.
    /// </summary>
    public class WidgetPersonalGoal : WidgetUpdate {
        /// <summary> Run when the widget draws, to show or hide the goal. </summary>
        public event Action<WidgetPersonalGoal> OnGUI;

        public StudentInstance Student { get; private set; }

        /// <summary> Shows the widget for the student's goal. </summary>
        public void Show(StudentInstance student, bool animate) {
            Student = student;
            gameObject.SetActive(true);
        }

        /// <summary> Sets the widget up for the student; it shows when it draws. </summary>
        public void Initialise(StudentInstance student) {
            Student = student;
        }

        public void Hide() {
            gameObject.SetActive(false);
        }

        [SerializeField]
        private TMP_Text _textDescription;

        [SerializeField]
        private Transform _rootProgress;
        [SerializeField]
        private Image _imageProgress;

        [SerializeField]
        private Transform _rootMissingItem;
        [SerializeField]
        private TMP_Text _textMissingItem;
        [SerializeField]
        private Image _iconMissingItem;
        
        protected Action<WidgetPersonalGoal> _func;
        /// <summary>
        /// Kept so the missing-item icon load can be released in Destroy.
        /// </summary>
        private SpriteAsyncOperationHandle _iconMissingItemOperationHandle;
        
        public void Set(PersonalGoal goal, bool showProgress) {
        }

        public void Get(Action<WidgetPersonalGoal> func) {
        }

        public override void Refresh() {
        }

        public override void Destroy() {
        }
    }
}
