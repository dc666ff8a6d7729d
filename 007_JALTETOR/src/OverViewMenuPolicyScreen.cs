/*
 * Builds the salary policy panel: when the object is enabled it spawns three pooled slider widgets
 * under _rootContent, one each for teacher, janitor and admin pay, and when it is disabled it
 * returns all three to the pool. Each slider steps through the indices of a policy's
 * AvailableStates. It shows the chosen state's amount as a percentage and forwards every value
 * change to PolicyManager.SetPolicyState.
 */
using BELLENO.Core.Loading;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
	public partial class OverviewMenuPolicyScreen : MonoBehaviour
	{
		[SerializeField]
		private Transform _rootContent;

		private WidgetTextAndSlider _teacherSlider;
		private WidgetTextAndSlider _janitorSlider;
		private WidgetTextAndSlider _assistantSlider;

		private void OnEnable()
		{
			_teacherSlider = AddSalarySlider("Teacher Salary", EStaffType.Teacher, DataStore<CampusPolicies>.Data.Teacher.Value);
			_janitorSlider = AddSalarySlider("Janitor Salary", EStaffType.Janitor, DataStore<CampusPolicies>.Data.Janitor.Value);
			_assistantSlider = AddSalarySlider("Admin Salary", EStaffType.Assistant, DataStore<CampusPolicies>.Data.Assistant.Value);
		}

		private void OnDisable()
		{
			ReturnToPool(ref _teacherSlider);
			ReturnToPool(ref _assistantSlider);
			ReturnToPool(ref _janitorSlider);
		}

		/// <summary>
		/// Clears the caller's field after pooling, so the screen no longer holds a reference to
		/// the pooled object.
		/// </summary>
		private static void ReturnToPool(ref WidgetTextAndSlider instance)
		{
			SLoader.ReturnToPool(instance.gameObject);
			instance = null;
		}

		private WidgetTextAndSlider AddSalarySlider(string label, EStaffType type, CampusPolicy policy)
		{
			var widget = SLoader.SpawnObject(_ViewData.PolicySliderPrefab, _rootContent).GetComponent<WidgetTextAndSlider>();
			widget.OnValueChange.AddListener(value => PolicyManager.SetPolicyState(policy, type, value));
			widget.Set(new TextAndSliderData()
			{
				Label = label,
				ContextString = x => "Slider Context",
				Slider = new SliderData()
				{
					CanBeSelected = policy.AvailableStates.Length > 1,

					Representation = ESliderRepresentation.ToolTipOnHover,

					DisplayValueMapping = value =>
					{
						// The slider value is a float index: 2.0 becomes index 2, and if that
						// state's StateAmount is 15 it displays as "15%". Any index outside
						// AvailableStates shows "-".
						int index = (int)value;
						if (index < 0 || index >= policy.AvailableStates.Length)
							return "-";

						return policy.AvailableStates[index].StateAmount.ToString() + "%";
					},

					MinMaxValue = new Vector2(0, policy.StateCount()-1),
					StepSize = 1,

					Value = policy.State,

				},
			});

			return widget;
		}
	}
}
