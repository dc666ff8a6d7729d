/*
 * Policy sub-menu of the overview, built on OverviewSubMenu and wired through serialized
 * references. It holds five WidgetSlider controls, a salary review dropdown with three localised
 * labels, two action buttons with their texts, three salary total labels, a tooltip spawner and
 * two input prompt definitions. Its state is the campus policy plus whether a slider is selected
 * and that slider's navigation focus.
 */
using System;
using TMPro;
using BELLENO.Core.Input;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	public class OverviewPolicyMenu : OverviewSubMenu
	{
		/// <summary>
		/// 0.01 and 100 are reciprocals: multiplying a percentage by 0.01 gives a fraction (50 →
		/// 0.5), and multiplying by 100 converts back.
		/// </summary>
		private const float OneHundredPercentReciprocal = 0.01f;

		private const float OneHundred = 100f;

		[SerializeField]
		private WidgetSlider _teacherPaySlider;

		[SerializeField]
		private WidgetSlider _janitorPaySlider;

		[SerializeField]
		private WidgetSlider _assistantPaySlider;

		[SerializeField]
		private WidgetSlider _breakEnergyThresholdSlider;

		[SerializeField]
		private WidgetSlider _queueWarningSlider;

		[SerializeField]
		private Image _breakEnergySliderImage;

		/// <summary>
		/// Low, medium and high colours are set in the Inspector for the break energy slider image.
		/// </summary>
		[SerializeField]
		private Color _breakEnergySliderColorLow;

		[SerializeField]
		private Color _breakEnergySliderColorMed;

		[SerializeField]
		private Color _breakEnergySliderColorHigh;

		[SerializeField]
		private TMP_Dropdown _dropdownSalaryReviewTiming;

		[SerializeField]
		private UIButton _buttonSatisfyAllSalaries;

		[SerializeField]
		private TMP_Text _textSatisfyAllSalaries;

		[SerializeField]
		private UIButton _buttonPayAllStaffSalaryIncrease;

		[SerializeField]
		private TMP_Text _textPayAllStaffSalaryIncrease;

		[SerializeField]
		private TMP_Text _textTotalSalaryTeacher;

		[SerializeField]
		private TMP_Text _textTotalSalaryAssistant;

		[SerializeField]
		private TMP_Text _textTotalSalaryJanitor;

		[SerializeField]
		private TooltipSpawner _tooltipPayAllStaff;

		/// <summary>
		/// This prompt takes two bindings, while the stop-edit prompt below uses the single-binding
		/// PromptData type.
		/// </summary>
		[SerializeField]
		private HubMenuInputPrompt.PromptDataTwoBindings _settingsEditCurrentPrompt;

		[SerializeField]
		private HubMenuInputPrompt.PromptData _settingsStopEditPrompt;

		[SerializeField]
		private LocalisedString _salaryReviewTimingYearEnd;

		[SerializeField]
		private LocalisedString _salaryReviewTimingAfterTraining;

		[SerializeField]
		private LocalisedString _salaryReviewTimingNever;

		private CampusPolicy _campusPolicy;

		/// <summary>
		/// Together with _selectedSliderFocus, this records which slider, if any, is in edit mode.
		/// </summary>
		private bool _sliderSelected;

		private UINavigationFocus _selectedSliderFocus;

		private void Awake()
		{
		}

		public override void Setup()
		{
		}

		public override void Activate()
		{
		}

		public override void Deactivate()
		{
		}

		/// <summary>
		/// Because currentFocus is passed by ref, an assignment here replaces the caller's focus
		/// variable.
		/// </summary>
		public override void UpdateInput(ref UINavigationFocus currentFocus)
		{
		}

		/// <summary>
		/// labelFormatter maps a slider value to its label text, and onValueChanged receives each
		/// new float value.
		/// </summary>
		private void SetupSlider(WidgetSlider slider, float min, float max, float currentValue, Func<float, string> labelFormatter, UnityAction<float> onValueChanged)
		{
		}

		/// <summary>
		/// These formatters take a float and return a string, so as method groups they fit the
		/// Func&lt;float, string&gt; labelFormatter parameter of SetupSlider.
		/// </summary>
		private static string FormatAsPercent(float value)
		{
			return null;
		}

		private static string FormatAsPercentPlusZero(float value)
		{
			return null;
		}

		private static string FormatFloatAsInt(float value)
		{
			return null;
		}

		private void OnSliderSelected()
		{
		}

		private void OnTeacherSalaryChanged(float value)
		{
		}

		private void OnJanitorSalaryChanged(float value)
		{
		}

		private void OnAssistantSalaryChanged(float value)
		{
		}

		private void OnBreakEnergyThresholdChanged(float value)
		{
		}

		private void SetBreakEnergySliderImageColour(float value)
		{
		}

		private void OnQueueWarningLengthChanged(float value)
		{
		}

		private void SetSliderSelection(bool selected)
		{
		}

		private void UnFocusSlider()
		{
		}

		private void SetSalaryReviewTiming()
		{
		}

		private void OnSalaryReviewTimingChanged(int value)
		{
		}

		private void SetInstantPayRise()
		{
		}

		/// <summary>
		/// Static and keyed by EStaffType, so it needs no instance state.
		/// </summary>
		private static int GetTotalSalary(EStaffType staffType)
		{
			return default(int);
		}

		private static int GetTotalSalaryIncrease()
		{
			return default(int);
		}

		private int GetTotalDesiredSalary()
		{
			return default(int);
		}

		private void OnSatisfyAllSalaries()
		{
		}

		private void OnPayAllStaffSalaryIncrease()
		{
		}

		private void RefreshInputPrompts()
		{
		}
	}
}
