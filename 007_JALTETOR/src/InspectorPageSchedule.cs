/*
 * Defines an abstract schedule inspector page. Derived pages supply the room, whether events may
 * be scheduled, and which campus events are valid. Serialized spacing, colours and labels
 * configure its layout. The base hooks, the Timetable property and the event handlers return
 * defaults or do nothing, and BuildTimetable only zeroes its counters.
 */
using I2.Loc;
using JALTETOR;
using BELLENO;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR
{
	public abstract class InspectorPageSchedule : InspectorPage
	{
		[SerializeField]
		private float _spacing = 30f;

		/// <summary>
		/// The float components lie in 0 to 1, the range Unity's Color uses.
		/// </summary>
		[SerializeField]
		private Color _colorFreeTime = new Color(0.28235295f, 0.40392157f, 0.33333334f);

		[SerializeField]
		private Color _colorLocked = new Color(0.22156863f, 0.15686275f, 0.50588238f);

		[SerializeField]
		private Color _colorTextLocked = new Color(0.37729594f, 0.4751656f, 0.5757576f);

		[SerializeField]
		private LocalisedString _locYear;

		/// <summary>
		/// Protected so derived pages can build their own room labels.
		/// </summary>
		[SerializeField]
		protected LocalisedString _locRooms;

		protected virtual void Refresh(bool updateScrollPositon)
		{
		}

		protected abstract RoomInstance GetLocation();

		protected abstract bool CanScheduleEvents();

		protected abstract bool IsCampusEventValid(CampusEventInstance campusEvent);

		protected virtual void OnCampusEventSetupClosed(CampusEventInstance campusEvent)
		{
		}

		/// <summary>
		/// Static, so every schedule page shares the same getter, which returns null.
		/// </summary>
		protected static Timetable Timetable
		{
			get
			{
				return null;
			}
		}

		public override void Open(ManagedEntity managedEntity)
		{
		}

		public override void Close()
		{
		}

		private void OnTimetableChanged()
		{
		}

		private void OnTimelineUpdated(int period, int month, int year)
		{
		}

		/// <summary>
		/// C# requires each out parameter to be assigned before return, so all four counts come
		/// back as zero.
		/// </summary>
		protected void BuildTimetable(bool udpateScrollPositon, AcademicActivityInstance[] activities, CampusEventInstance[] events, bool allowEvents, out int numWork, out int numEvents, out int numStudy, out int numFreeTime)
		{
			numWork = 0;
			numEvents = 0;
			numStudy = 0;
			numFreeTime = 0;
		}

		/// <summary>
		/// Derived pages can override this to supply their own icon, while the base returns null.
		/// </summary>
		protected virtual AssetReferenceAtlasedSprite GetWorkIcon()
		{
			return null;
		}

		private void OnEventButton(int period)
		{
		}
	}
}
