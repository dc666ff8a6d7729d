/*
 * Shows a staff member's mood as a set of serialized bar widgets, one per need (happiness, energy,
 * health, hunger and the rest), plus a section header and a layout group, all assigned in the
 * Unity inspector. It overrides InspectorPage's lifecycle hooks Open, Close, OnDestroy and Update,
 * and Open receives the inspected ManagedEntity.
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

public class InspectorPageStaffMood : InspectorPage
{
	[SerializeField]
	private WidgetBar _barHappiness;

	[SerializeField]
	private WidgetBar _barEnergy;

	[SerializeField]
	private WidgetBar _barHealth;

	[SerializeField]
	private WidgetBar _barHunger;

	[SerializeField]
	private WidgetBar _barThirst;

	[SerializeField]
	private WidgetBar _barToilet;

	[SerializeField]
	private WidgetBar _barHygiene;

	[SerializeField]
	private WidgetBar _barAttractiveness;

	/// <summary>
	/// Temperature uses WidgetThermalComfortBar, a different widget type from the other bars.
	/// </summary>
	[SerializeField]
	private WidgetThermalComfortBar _barTemperature;

	[SerializeField]
	private WidgetBar _barPrestige;

	[SerializeField]
	private WidgetBar _barPaySatisfaction;

	[SerializeField]
	private WidgetBar _barTraining;

	[SerializeField]
	private WidgetSectionHeader _headerFeeling;

	[SerializeField]
	private PelteNiaLayoutGroup _layoutGroup;

	private StaffInstance _staff;

	/// <summary>
	/// This field has no SerializeField and is private, so Unity's inspector does not set it.
	/// </summary>
	private InspectorPageStatusEffects _statusEffectList;

	public override void Open(ManagedEntity managedEntity)
	{
	}

	public override void Close()
	{
	}

	protected override void OnDestroy()
	{
	}

	protected override void Update()
	{
	}
}
