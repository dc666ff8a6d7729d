/*
 * Fills a student satisfaction page with eight bars, one per satisfaction category, always in the
 * same order with thermal comfort seventh. The values come from one of three sources. These are
 * the saved past data of an archived student, the satisfaction held by a live student's current
 * activity, or the student's current happiness when there is no activity. Every bar ends in a
 * seven-argument AddBar call. The thermal bar passes a temperature and true where the plain bars
 * pass 0 and false.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using JALTETOR.UI;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	public class InspectorPageStudentSatisfaction : InspectorPage
	{

		public override void Open(ManagedEntity managedEntity)
		{
			base.Open(managedEntity);
			StudentInstance student = managedEntity as StudentInstance;
			UIConfig uiConfig = ScriptableObjectSingleton<UIConfig>.Instance;
			// Archived students take every value, including the temperature, from the saved past
			// data rather than from any activity.
			if (student.archived)
			{
				this.AddBar(uiConfig, student.PastStudentsData.AcademicSatisfaction, this._spriteAcademic, uiConfig.Text_StudentInspector_Bar_Academic);
				this.AddBar(uiConfig, student.PastStudentsData.PsychologicalSatisfaction, this._spriteNeeds, uiConfig.Text_StudentInspector_Bar_Needs);
				this.AddBar(uiConfig, student.PastStudentsData.HomeSatisfaction, this._spriteHouse, uiConfig.Text_StudentInspector_Bar_HouseAndHome);
				this.AddBar(uiConfig, student.PastStudentsData.PHSESatisfaction, this._spriteInterests, uiConfig.Text_StudentInspector_Bar_Interests);
				this.AddBar(uiConfig, student.PastStudentsData.SocialSatisfaction, this._spriteRelationship, uiConfig.Text_StudentInspector_Bar_Relationships);
				this.AddBar(uiConfig, student.PastStudentsData.CampusEnvironmentSatisfaction, this._spriteEnvironment, uiConfig.Text_StudentInspector_Bar_Environment);				
				this.AddThermalBar(uiConfig, student.PastStudentsData.ThermalComfortSatisfaction, student.PastStudentsData.Temperature, this._spriteThermalComfort, uiConfig.Text_StudentInspector_Bar_ThermalComfort);
				this.AddBar(uiConfig, student.PastStudentsData.CampusPrestigeSatisfaction, this._spriteRoomPrestige, uiConfig.Text_StudentInspector_Bar_Prestige);
			} else
			{
				// A live activity takes priority over current happiness, and its thermal bar reads
				// the temperature of the room the student is currently in.
				if(student.activity != null)
				{
					this.AddBar(uiConfig, student.activity.satisfaction.academicSatisfaction.value, this._spriteAcademic, uiConfig.Text_StudentInspector_Bar_Academic);
					this.AddBar(uiConfig, student.activity.satisfaction.psychologicalSatisfaction.value, this._spriteNeeds, uiConfig.Text_StudentInspector_Bar_Needs);
					this.AddBar(uiConfig, student.activity.satisfaction.homeSatisfaction.value, this._spriteHouse, uiConfig.Text_StudentInspector_Bar_HouseAndHome);
					this.AddBar(uiConfig, student.activity.satisfaction.PHSESatisfaction.value, this._spriteInterests, uiConfig.Text_StudentInspector_Bar_Interests);
					this.AddBar(uiConfig, student.activity.satisfaction.socialSatisfaction.value, this._spriteRelationship, uiConfig.Text_StudentInspector_Bar_Relationships);
					this.AddBar(uiConfig, student.activity.satisfaction.environmentSatisfaction.value, this._spriteEnvironment, uiConfig.Text_StudentInspector_Bar_Environment);					
					this.AddThermalBar(uiConfig, student.activity.satisfaction.thermalComfortSatisfaction.value, student.activity.currentRoom.Temperature, this._spriteThermalComfort, uiConfig.Text_StudentInspector_Bar_ThermalComfort);
					this.AddBar(uiConfig, student.activity.satisfaction.campusPrestigeSatisfaction.value, this._spriteRoomPrestige, uiConfig.Text_StudentInspector_Bar_Prestige);
				} else
				{
					this.AddBar(uiConfig, student.CurrentHappiness.academicSatisfaction.value, this._spriteAcademic, uiConfig.Text_StudentInspector_Bar_Academic);
					this.AddBar(uiConfig, student.CurrentHappiness.psychologicalSatisfaction.value, this._spriteNeeds, uiConfig.Text_StudentInspector_Bar_Needs);
					this.AddBar(uiConfig, student.CurrentHappiness.homeSatisfaction.value, this._spriteHouse, uiConfig.Text_StudentInspector_Bar_HouseAndHome);
					this.AddBar(uiConfig, student.CurrentHappiness.PHSESatisfaction.value, this._spriteInterests, uiConfig.Text_StudentInspector_Bar_Interests);
					this.AddBar(uiConfig, student.CurrentHappiness.socialSatisfaction.value, this._spriteRelationship, uiConfig.Text_StudentInspector_Bar_Relationships);
					this.AddBar(uiConfig, student.CurrentHappiness.environmentSatisfaction.value, this._spriteEnvironment, uiConfig.Text_StudentInspector_Bar_Environment);					
					// Without an activity there is no room to read, so the thermal bar is given a
					// temperature of 0.
					this.AddThermalBar(uiConfig, student.CurrentHappiness.thermalComfortSatisfaction.value, 0, this._spriteThermalComfort, uiConfig.Text_StudentInspector_Bar_ThermalComfort);
					this.AddBar(uiConfig, student.CurrentHappiness.campusPrestigeSatisfaction.value, this._spriteRoomPrestige, uiConfig.Text_StudentInspector_Bar_Prestige);
				}
			}
		}

		/// <summary>
		/// Plain bar: the three extra arguments are fixed to false, 0 and false.
		/// </summary>
		private void AddBar(UIConfig uiConfig, float value, Sprite sprite, LocalisedString tooltip)
		{
			this.AddBar(uiConfig, value, sprite, tooltip, false, 0, false);
		}

		private void AddThermalBar(UIConfig uiConfig, float value, float temperature, Sprite sprite, LocalisedString tooltip)
		{
			// The int cast truncates towards zero, e.g. 21.8 becomes 21 and -3.6 becomes -3; the
			// last argument is true only for this bar.
			this.AddBar(uiConfig, value, sprite, tooltip, false, (int)temperature, true);
		}

		/// <summary>
		/// Icons for the eight bars, assigned in the Unity inspector; each one is used by all three
		/// data sources.
		/// </summary>
		[SerializeField]
		private Sprite _spriteAcademic;

		[SerializeField]
		private Sprite _spriteNeeds;

		[SerializeField]
		private Sprite _spriteHouse;

		[SerializeField]
		private Sprite _spriteInterests;

		[SerializeField]
		private Sprite _spriteRelationship;

		[SerializeField]
		private Sprite _spriteEnvironment;

		[SerializeField]
		private Sprite _spriteThermalComfort;

		[SerializeField]
		private Sprite _spriteRoomPrestige;
	}
}
