/*
 * Adapts the shared InspectorPageSchedule page to a staff member by overriding its hooks for the
 * work icon, the room location, whether events can be scheduled, whether a campus event is valid,
 * and what happens when event setup closes.
 */
using BELLENO.Core;
using BELLENO.Core.Audio;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;
using static BELLENO.Core.Platform;
using BELLENO.Core.UI.LayoutGroup;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class InspectorPageStaffSchedule : InspectorPageSchedule
{
	/// <summary>
	/// A serialized bar chart widget, set in the Unity inspector.
	/// </summary>
	[SerializeField]
	private WidgetBarChart _barChartBreakdown;

	private StaffInstance _staff;

	public override void Open(ManagedEntity managedEntity)
	{
	}

	public override void Close()
	{
	}

	/// <summary>
	/// The icon is returned as an addressable sprite reference, not a loaded sprite.
	/// </summary>
	protected override AssetReferenceAtlasedSprite GetWorkIcon()
	{
		return null;
	}

	protected override void Refresh(bool updateScrollPositon)
	{
	}

	protected override RoomInstance GetLocation()
	{
		return null;
	}

	protected override bool CanScheduleEvents()
	{
		return default(bool);
	}

	/// <summary>
	/// Called with a specific campus event, unlike CanScheduleEvents, which takes no event.
	/// </summary>
	protected override bool IsCampusEventValid(CampusEventInstance campusEvent)
	{
		return default(bool);
	}

	protected override void OnCampusEventSetupClosed(CampusEventInstance campusEvent)
	{
	}
}
