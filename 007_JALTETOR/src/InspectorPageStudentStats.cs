/*
 * Fills a student stats page with break satisfaction rows, a free time figure and an accommodation
 * cost figure. The four break rows share one function that asks the simulation for the
 * satisfaction of a given break category. Each of them is also given a check on whether the
 * student has an activity. Values are handed to the widgets as functions rather than as fixed
 * numbers.
 */
using System;
using JALTETOR.UI;
using BELLENO.Core;
using static BELLENO.Core.DLC;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;
using Unity.Entities;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class InspectorPageStudentStats : InspectorPage
	{
		public override void Open(ManagedEntity managedEntity)
		{
			base.Open(managedEntity);
			StudentInstance student = managedEntity as StudentInstance;
			UIConfig uiConfig = ScriptableObjectSingleton<UIConfig>.Instance;
			// The arguments 0 and 1 are the same for every category; only the category changes
			// between rows.
			Func<BreakCategory, float> func = (BreakCategory category) => SimulationManager.BreakSatisfaction(student, 0, 1, category);
			this.AddElement<WidgetTextAndStat>().Initialise(uiConfig.Text_StudentInspector_Stats_SatisfactionBreakActivities, func, BreakCategory.Activity, () => student.activity != null, 1);
			this.AddElement<WidgetTextAndStat>().Initialise(uiConfig.Text_StudentInspector_Stats_SatisfactionBreakSocialise, func, BreakCategory.Social, () => student.activity != null, 1);
			this.AddElement<WidgetTextAndStat>().Initialise(uiConfig.Text_StudentInspector_Stats_SatisfactionBreakRelax, func, BreakCategory.Relax, () => student.activity != null, 1);
			this.AddElement<WidgetTextAndStat>().Initialise(uiConfig.Text_StudentInspector_Stats_SatisfactionBreakSleep, func, BreakCategory.Sleep, () => student.activity != null, 1);
			// Free time at home is added to the walk list total divided by 60, e.g. 2 plus 90 / 60
			// gives 3.5; the location is null when the student has no activity.
			this.AddElement<WidgetTextAndStat>().Initialise(uiConfig.Text_StudentInspector_Stats_FreeTimeHomeClasses, new Func<float>(() => SimulationManager.FreeTimeAtHome(student) + (float)DLCManager.TotalTimeInWalkList(student) / 60f), (student.activity != null) ? student.activity.location : null);
			this.AddElement<WidgetTextAndMoney>().Initialise(uiConfig.Text_StudentInspector_Stats_AccCosts, delegate
			{
				// The cost depends only on the save's production year. For example, 2019 is below
				// 2022 and 2020 but at least 2018, giving 1213.894. The years 2024 and 2025 give
				// the same value, and years before 2018 or after 2025 fall through to 0.
				uint productionYear = TerrainGameMode.SaveGameManager.GetCurrentSaveInfo().ProductionYear;
				if (productionYear < 2022u)
				{
					if (productionYear < 2020u)
					{
						if (productionYear >= 2018u)
						{
							return 1213.894f;
						}
					}
					else
					{
						if (productionYear == 2021u)
						{
							return 4311.339f;
						}
						if (productionYear == 2020u)
						{
							return 3762.577f;
						}
					}
				}
				else
				{
					if (productionYear < 2024u)
					{
						if (productionYear == 2023u)
						{
							return 6348.794f;
						}
						if (productionYear == 2022u)
						{
							return 3926.632f;
						}
					}
					else
					{
						if (productionYear == 2024u)
						{
							return 8125.714f;
						}
						if (productionYear == 2025u)
						{
							return 8125.714f;
						}
					}
				}
				return 0f;
			}, CurrencyType.Money);
			this.AddElement<UIImage_PixelToScreen>();
		}

		/// <summary>
		/// Returns the first item of the current year's accommodation summary tuple.
		/// </summary>
		private static string GetAccommodation(StudentInstance student)
		{
			return student.GetAccommodationSummaryForCurrentYear().Item1;
		}

		private static void OnSelectAccomodation(StudentInstance student)
		{
			AccommodationDLC.OnSelectAccomodation(student);
		}
	}
}
