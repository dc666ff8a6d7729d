using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
	public class OverviewMenuPolicyScreen : MonoBehaviour
	{
		[SerializeField]
		private Transform _rootContent;

		[SerializeField]
		private GameObject _policySliderPrefab;

		private WidgetTextAndSlider _teacherSlider;
		private WidgetTextAndSlider _janitorSlider;
		private WidgetTextAndSlider _assistantSlider;

		/// <summary>
		/// A new set of sliders is spawned on every enable. OnDisable returns each one to the pool
		/// and clears the field, so the count does not grow across enable cycles.
		/// </summary>
		private void OnEnable()
		{
			_teacherSlider = AddSalarySlider("Teacher Salary", EStaffType.Teacher, CampusPolicy.Instance);
			_janitorSlider = AddSalarySlider("Janitor Salary", EStaffType.Janitor, CampusPolicy.Instance);
			_assistantSlider = AddSalarySlider("Admin Salary", EStaffType.Assistant, CampusPolicy.Instance);
		}

		private void OnDisable()
		{
			ReturnToPool(ref _teacherSlider);
			ReturnToPool(ref _assistantSlider);
			ReturnToPool(ref _janitorSlider);
		}

		/// <summary>
		/// The field is nulled so that a destroyed instance is not kept referenced.
		/// </summary>
		private static void ReturnToPool(ref WidgetTextAndSlider instance)
		{
			Destroy(instance.gameObject);
			instance = null;
		}

		private WidgetTextAndSlider AddSalarySlider(string label, EStaffType type, CampusPolicy policy)
		{
			var widget = Instantiate(_policySliderPrefab, _rootContent).GetComponent<WidgetTextAndSlider>();
			// The lambda captures this slider's policy and staff type, so each slider writes only
			// its own staff type's state.
			widget.Set(label, 0, policy.StateCount()-1, policy.GetSalaryState(type),
				value => policy.SetSalaryState(type, (int)value),
				value =>
				{
					// The slider value is an index into SalaryPayIncrease. Values outside it
					// show "-" instead of throwing.
					int index = (int)value;
					if (policy.SalaryPayIncrease == null || index < 0 || index >= policy.SalaryPayIncrease.Length)
						return "-";

					return policy.SalaryPayIncrease[index].ToString() + "%";
				});

			return widget;
		}
	}
}
