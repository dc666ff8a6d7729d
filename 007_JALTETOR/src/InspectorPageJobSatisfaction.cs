/*
 * Fills the job satisfaction page with five icon bars for the inspected staff member: career,
 * needs, environment, thermal comfort and overall rating. AddBar calls each bar's value delegate
 * once while building the bar, so the page shows values taken at Open, not live ones. The career
 * and thermal bars read from a different source when the staff member is editable and researching.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using JALTETOR.UI;
using BELLENO;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR
{
	public partial class InspectorPageJobSatisfaction : InspectorPage
	{
		public override void Open(ManagedEntity managedEntity)
		{
			// If no staff member is inspected, every bar shows 0.
			StaffInstance currentInspected = base.GetCurrentInspected<StaffInstance>(managedEntity);
			this.AddBar(this._uiManager.GetMenu<InspectorMenu>().BarConfig, this._spriteCareer, LocalisationExtensions.GetDefaultLocalisedString(LocaKeys.SatisfactionCareer), delegate
			{
				float result;
				if (currentInspected == null)
				{
					result = 0f;
				}
				else
				{
					// canEdit must be non-null and true, and the staff member must be researching.
					// In that case the calculator system gives Pay; otherwise the world queries
					// system does.
					bool? canEdit = currentInspected.canEdit;
					if (canEdit != null && canEdit.GetValueOrDefault() && this._worldManager.SystemRegistry.StaffResearchSystem.IsResearching(currentInspected.Entity, out StaffResearchSystem.EResearchCurrentStatus _))
					{
						result = SystemRegistry.SatisfactionCalculatorSystem.GetSatisfaction(currentInspected.Entity, StaffSatisfactionMajor.Pay);
					}
					else
					{
						result = this._worldManager.SystemRegistry.WorldStaffQueriesSystem.GetSatisfaction(currentInspected.Entity, StaffSatisfactionMajor.Pay);
					}
				}
				return result;
			});
			this.AddBar(this._uiManager.GetMenu<InspectorMenu>().BarConfig, this._spriteNeeds, LocalisationExtensions.GetDefaultLocalisedString(LocaKeys.SatisfactionNeeds), () => (currentInspected == null) ? 0f : this._worldManager.SystemRegistry.WorldStaffQueriesSystem.GetSatisfaction(currentInspected.Entity, StaffSatisfactionMajor.Training));
			this.AddBar(this._uiManager.GetMenu<InspectorMenu>().BarConfig, this._spriteEnvironment, LocalisationExtensions.GetDefaultLocalisedString(LocaKeys.SatisfactionEnvironment), () => (currentInspected == null) ? 0f : this._worldManager.SystemRegistry.WorldStaffQueriesSystem.GetSatisfaction(currentInspected.Entity, StaffSatisfactionMajor.Contentment));
			this.AddBar(this._uiManager.GetMenu<InspectorMenu>().BarConfig, this._spriteThermalComfort, LocalisationExtensions.GetDefaultLocalisedString(LocaKeys.SatisfactionThermalComfort), delegate
			{
				float result;
				if (currentInspected == null)
				{
					result = 0f;
				}
				else
				{
					// Same switch as the career bar, but each source is asked for a different key:
					// Comfort from the calculator, Transienttemperature from the world queries.
					bool? canEdit = currentInspected.canEdit;
					if (canEdit != null && canEdit.GetValueOrDefault() && this._worldManager.SystemRegistry.StaffResearchSystem.IsResearching(currentInspected.Entity, out StaffResearchSystem.EResearchCurrentStatus _))
					{
						result = SystemRegistry.SatisfactionCalculatorSystem.GetSatisfaction(currentInspected.Entity, StaffSatisfactionMajor.Comfort);
					}
					else
					{
						result = this._worldManager.SystemRegistry.WorldStaffQueriesSystem.GetSatisfaction(currentInspected.Entity, StaffSatisfactionMajor.Transienttemperature);
					}
				}
				return result;
			});
			this.AddBar(this._uiManager.GetMenu<InspectorMenu>().BarConfig, this._spriteSalary, LocalisationExtensions.GetDefaultLocalisedString(LocaKeys.StaffSatisfactionRating), () => (currentInspected == null) ? 0f : this._worldManager.SystemRegistry.WorldStaffQueriesSystem.GetTotalSatisfaction(currentInspected.Entity, null, false));
		}

		/// <summary>
		/// Wraps one bar in a one-element array for widgets.AddRange. max is fixed at 100, so a
		/// value of 75 fills three quarters of the bar. getValue is called here and not kept.
		/// </summary>
		private void AddBar(UIConfig uiConfig, Sprite sprite, LocalisedString tooltip, Func<float> getValue)
		{
			UIElementData<TabWidgetBar.BarConfig>[] barDatas = new UIElementData<TabWidgetBar.BarConfig>[1];
			barDatas[0] = uiConfig.GenerateBarWithIcon(new TabWidgetBar.BarConfig
			{
				value = getValue(),
				max = 100f,
				fillColor = TABConfig.UIBarMoodIconFillColor
			}, sprite, true, new TooltipConfig
			{
				LocalisedContent = tooltip
			});
			this.widgets.AddRange(barDatas);
		}

		[SerializeField]
		private Sprite _spriteCareer;

		[SerializeField]
		private Sprite _spriteNeeds;

		[SerializeField]
		private Sprite _spriteEnvironment;

		[SerializeField]
		private Sprite _spriteThermalComfort;

		[SerializeField]
		private Sprite _spriteSalary;
	}
}
