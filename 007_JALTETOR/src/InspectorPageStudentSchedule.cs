/*
 * Adapts the shared schedule page to a student by keeping the inspected student between Open and
 * Close. It answers the base page's location, scheduling and event-validity queries for that
 * student. The student is stored before the base Open runs, so any of these hooks called during
 * base setup already sees it.
 */
using JALTETOR.UI;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;

namespace JALTETOR
{
	public class InspectorPageStudentSchedule : InspectorPageSchedule
	{
		public override void Open(ManagedEntity managedEntity)
		{
			this._student = (managedEntity as StudentInstance);
			base.Open(managedEntity);
		}

		public override void Close()
		{
			this._student = null;
			base.Close();
		}

		protected override void Refresh(bool updateScrollPositon)
		{
			base.Refresh(updateScrollPositon);
		}

		protected override RoomInstance GetLocation()
		{
			// Reads the current activity without a null check, so it expects the student to have
			// one while the page is open.
			return this._student.activity.location;
		}

		protected override bool CanScheduleEvents()
		{
			return true;
		}

		protected override bool IsCampusEventValid(CampusEventInstance campusEvent)
		{
			return campusEvent.IsValidForStudent(this._student);
		}

		protected override void OnCampusEventSetupClosed(CampusEventInstance campusEvent)
		{
			// Refreshes without moving the scroll position before handing the closed event to the
			// base handler.
			this.Refresh(false);
			base.OnCampusEventSetupClosed(campusEvent);
		}

		private StudentInstance _student;
	}
}
