/*
 * Lists one job-assignment entry per StaffJobType except NONE for the inspected staff member. Each
 * entry shows the zone's current ratio for that job as a percentage and is locked when the staff
 * category excludes that job.
 */
using System;
using System.Runtime.CompilerServices;
using JALTETOR.UI;
using BELLENO;
using BELLENO.Core.Entities;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	public class InspectorPageStaffJobAssignment : InspectorPage
	{
		public override void Open(ManagedEntity managedEntity)
		{
			StaffInstance staff = base.GetCurrentInspected<StaffInstance>(managedEntity);
			if (staff != null)
			{
				foreach (StaffJobType jobType in Enum.GetValues(typeof(StaffJobType)))
				{
					StaffBreaksManagerConfig.StaffCategory staffCategory = staff.StaffCategoryRO.GetStaffCategory();
					bool hasJobExclusions = staffCategory != null && staffCategory.JobExclusions != null;
					bool isJobExcluded = hasJobExclusions && staffCategory.JobExclusions.Contains(jobType);
					if (jobType != StaffJobType.NONE)
					{
						WidgetStaffJobAssignmentEntry checkbox = this._uiManager.ButtonRegistry.Get<WidgetStaffJobAssignmentEntry>();
						float ratio = StaffJobUtils.GetCurrentRatio(jobType, staff.workZone_Room.Zone, this._worldManager);
						// A ratio of 0.256 shows as 25.6 in the first colour. Any ratio that
						// formats to 0.0, such as 0.0004, shows as 0% in the second colour.
						checkbox.SetText(Util.UppercaseFirst(((string.Format("{0:0.0}", ratio * 100f) != "0.0") ? string.Format("<color={1}>{0}</color>", string.Format("{0:0.0}", ratio * 100f), "#c9ae49") : string.Format("<color={1}>{0}</color>", "0%    ", "#c9c0b3")) + " - " + Util.UppercaseFirst(jobType.GetLocalisedString(true))));
						checkbox.SetJobType(jobType);
						checkbox.SetIsInteractable(!isJobExcluded);
						checkbox.SetOwner(this._uiManager);
						// An entry starts INDETERMINATE when CanPerform reports IsResearching,
						// otherwise OFF.
						checkbox.SetState((staff.WorldInstance.CanPerform(jobType, true) == StaffJobUnsuitabilityReason.IsResearching) ? EToggleState.INDETERMINATE : EToggleState.OFF);
					}
				}
			}
		}
	}
}
