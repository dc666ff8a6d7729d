/*
 * Fills an expanded qualification info panel with the staff member's honorific and formal name,
 * the qualification icon, title and modifiers, the job title arrow, the salary and rank star
 * widgets and a base salary demand. Unlike the condensed panel, it makes no eligibility checks and
 * has no start button. Set does nothing while the CanvasGroup is below full alpha, and it logs any
 * exception instead of throwing.
 */
using System;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class TrainingMenu_QualificationInfo_Expanded : MonoBehaviour
    {
        [SerializeField]
        private CanvasGroup _canvasGroup;

        [SerializeField]
        private Image _icon;

        [SerializeField]
        private TMP_Text _textLevel;

        [SerializeField]
        private TMP_Text _textNameAndLevel;

        [SerializeField]
        private TMP_Text _textModifiers;

        [SerializeField]
        private Transform _rootJobTitleArrow;

        [SerializeField]
        private TMP_Text _textNewJobTitle;

        [SerializeField]
        private float _alphaNoTitleChange;

        [SerializeField]
        private WidgetRankStars _widgetRankStars;

        [SerializeField]
        private TMP_Text _textSalaryDemand;

        [SerializeField]
        private WidgetSalary _widgetSalary;

        private SpriteAsyncOperationHandle _iconOperationHandle;

        /// <summary>
        /// Fully shows or hides the panel; Set draws only after Visible has been set true.
        /// </summary>
        public bool Visible
        {
            set
            {
                _canvasGroup.alpha = (value ? 1f : 0f);
                _canvasGroup.blocksRaycasts = value;
            }
        }

        /// <summary>
        /// Changes input blocking alone, leaving alpha as it is.
        /// </summary>
        public bool BlockRaycasts
        {
            set
            {
                _canvasGroup.blocksRaycasts = value;
            }
        }

        /// <summary> The qualification role whose page this is; compared with the role's number. </summary>
        [SerializeField]
        private int _pageRole;

        public int PageRole => _pageRole;

        public void SetVisible(bool visible)
        {
            Visible = visible;
        }

        private StaffInstance _pageStaff;

        /// <summary> The staff member the page is shown for. </summary>
        public void Init(StaffInstance staff)
        {
            _pageStaff = staff;
        }

        public void Cleanup()
        {
            _pageStaff = null;
        }

        /// <summary>
        /// Expects non-null staff and qualificationDefinition; any failure is logged and can leave
        /// the panel partly updated.
        /// </summary>
        public void Set(StaffInstance staff, QualificationDefinition qualificationDefinition)
        {
            try
            {
                // Below full alpha, for example after Visible = false, the call returns without
                // drawing.
                if (_canvasGroup.alpha < 1f)
                {
                    return;
                }
                Visible = true;
                string honorific = I2.Loc.LocalizationManager.GetTranslation(staff.Culture.HonorificKey);
                string formalName = I2.Loc.LocalizationManager.GetTranslation(staff.Culture.FormalNameKey);
                _textNameAndLevel.text = honorific + " " + formalName;
                _icon.sprite = _iconOperationHandle.Sprite;
                _textLevel.text = I2.Loc.LocalizationManager.GetTranslation(qualificationDefinition.NameKey);
                _textModifiers.text = qualificationDefinition.GetModifierDescription();
                // The training path depends on the staff member's qualification group.
                StaffTrainingDefinition trainingPathData = qualificationDefinition.GetTrainingPathData(staff.QualificationGroup);
                // An empty _textNewJobTitle means no new title; this flag drives the arrow and
                // both widgets.
                bool hasNewJobTitle = _textNewJobTitle.text != "";
                if (hasNewJobTitle)
                {
                    _rootJobTitleArrow.gameObject.SetActive(value: true);
                }
                else
                {
                    _rootJobTitleArrow.gameObject.SetActive(value: false);
                }
                _widgetSalary.SetSalary(qualificationDefinition.Level, staff.JobTitleLevelCached, hasNewJobTitle);
                _widgetRankStars.SetCount(qualificationDefinition.Level, hasNewJobTitle);
                double baseSalary = trainingPathData.BaseSalary;
                // The base salary is truncated rather than rounded, so 1234.9 becomes +1234 before
                // currency formatting.
                int salary = (int)baseSalary;
                _textSalaryDemand.text = ("+" + salary).CurrencyToString();
            }
            catch (Exception exception)
            {
                Debug.LogError(exception);
            }
        }

        private void OnDestroy()
        {
        }
    }
}
