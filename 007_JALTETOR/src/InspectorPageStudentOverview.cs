/*
 * Builds the overview page of a student inspector as a run of widgets added in display order.
 * Every student gets the pixel camera, the pixel-to-screen image and a character widget, and a
 * student that is not archived stops there. Archived students get a character widget fed with
 * their stored past data. If their stored production year is at least 2022, they also get a course
 * progress widget and a fill layout, followed by satisfaction, goal, activity, relationship,
 * queue, assignment, feelings and public trait widgets.
 */
using System;
using System.Linq;
using JALTETOR.CharacterEvents.Student;
using JALTETOR.UI;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    public class InspectorPageStudentOverview : InspectorPage
    {
		public override void Open(ManagedEntity managedEntity)
		{
			base.Open(managedEntity);
			// Student fields are read without a null check below, so the page is opened with a
			// StudentInstance.
			StudentInstance student = managedEntity as StudentInstance;

			UIConfig uiConfig = ScriptableObjectSingleton<UIConfig>.Instance;

			this.AddElement<RenderPipeline_PixelCamera>();
			this.AddElement<UIImage_PixelToScreen>();
            // Live students return after the character widget; everything below describes archived
            // students from their saved data.
            if (!student.archived)
            {
				this.AddElement<WidgetCharacter>().Initialise(student);
				return;
			}
			this.AddElement<WidgetCharacter>().Initialise(student, student.PastStudentsData);
			int subjectTeacherCount = TutorialManager.Instance.SubjectTeachers(student).Count();
            // Example: a stored year of 2021 adds only the character widget, while 2022 or later
            // adds the course progress widget with the base NextFirst as its callback.
            if (student.PastSchoolData.ProductionYear >= 2022u)
            {
				this.AddElement<WidgetCourseProgress>().Initialise(student, new Action<WidgetCourseProgress>(base.NextFirst));
			}
			// Count never returns a negative number, so in practice this block runs whenever the
			// stored year is at least 2022.
			if (subjectTeacherCount >= 0 && student.PastSchoolData.ProductionYear >= 2022u)
			{
				this.AddElement<LayoutGroupFill>();
                // With no stored role the satisfaction widget is initialised without one and its
                // null-role text is overridden; otherwise the stored role is passed in.
                if(string.IsNullOrEmpty(student.PastStudentsData.CurrentRole))
                {
					this.AddElement<WidgetHappinessSatisfaction>().Initialise(student).OverrideNullRoleText = "Past School";
				} else
                {
					this.AddElement<WidgetHappinessSatisfaction>().Initialise(student, student.PastStudentsData.CurrentRole);
				}				
				this.AddElement<WidgetPersonalGoal>().Initialise(student);
				// Each activity widget gets an icon, a value of 2 and a setup callback that sets
				// its title and description and asks its fill layout for a width of 300.
				this.AddElement<WidgetActivity>().Initialise(uiConfig.Icon_StudentInspector_Education.value, 2f, (delegate(WidgetActivity widgetActivity)
				{
					widgetActivity.title.SetText(uiConfig.Text_StudentInspector_Education.value);
					widgetActivity.description.SetText("Past School");
					widgetActivity.parentLayoutGroupFill.SetDesiredWidth(300f);
				}));
				this.AddElement<WidgetActivity>().Initialise(uiConfig.Icon_StudentInspector_Challenges.value, 2f, (delegate(WidgetActivity widgetActivity)
				{
					widgetActivity.title.SetText(uiConfig.Text_StudentInspector_Challenges.value);
					// The completed count comes from the tutorial manager and is joined to a fixed
					// label.
					widgetActivity.description.SetText(TutorialManager.Instance.NumChallengesFor(student) + " Missions Completed");
					widgetActivity.parentLayoutGroupFill.SetDesiredWidth(300f);
				}));
				this.AddElement<WidgetActivityRelationship>().Initialise(student.PastStudentsData.HappinessReason1);
				this.AddElement<WidgetActivity>().Initialise(uiConfig.Icon_StudentInspector_Challenges.value, 2f, (delegate(WidgetActivity widgetActivity)
				{
					widgetActivity.title.SetText(uiConfig.Text_StudentInspector_Challenges.value);
					widgetActivity.description.SetText(TutorialManager.Instance.NumChallengesFor(student) + " Missions Completed");
					widgetActivity.parentLayoutGroupFill.SetDesiredWidth(300f);
				}));
				this.AddElement<WidgetQueueManagement>().Initialise(student, student.lqm, 0f);
				this.AddElement<WidgetActivity>().Initialise(uiConfig.Icon_StudentInspector_Education.value, 2f, (delegate(WidgetActivity widgetActivity)
				{
					widgetActivity.title.SetText(uiConfig.Text_StudentInspector_Education.value);
					widgetActivity.description.SetText("Past School");
					widgetActivity.parentLayoutGroupFill.SetDesiredWidth(300f);
				}));
				this.AddElement<WidgetAssignment>().Initialise(student, student.PastSchoolData.DeadlineGrade, false);
				this.AddElement<WidgetFeelings>().Initialise(student, student.PastSchoolData.WellbeingReason1, false);
				this.AddElement<WidgetFeelings>().Initialise(student, student.PastSchoolData.WellbeingReason2, false);
				this.AddElement<WidgetFeelings>().Initialise(student, student.PastSchoolData.WellbeingReason1, false);
				bool firstTrait;
				// The flag lets only the first trait widget shown lose its left indicator line.
				firstTrait = true;
				student.PastSchoolData.Traits.ForEach(delegate(Trait trait)
				{
					// Traits missing from the public list, or marked hidden, get no widget; a
					// public but hidden trait is skipped and leaves the flag set for the next
					// shown trait.
					if (!Enumerable.Contains<Trait>(StudentTraits.PublicTraits, trait) || StudentTraits.IsHiddenTrait(trait))
					{
						return;
					}
					LocalisedString description = default(LocalisedString);
					// The icon comes from the returned UI data and the text through the out
					// parameter.
					UIData uidata = StudentTraits.TraitUIData(trait, out description, descriptions: false);
					WidgetFeelings widgetFeelings = this.AddElement<WidgetFeelings>();
					widgetFeelings.Initialise(uidata.icon.value, description, false);
					if (firstTrait)
					{
						firstTrait = false;
						widgetFeelings.leftIndicatorLine.gameObject.SetActive(false);
					}
				});
			}
		}


		
		public InspectorPageStudentOverview()
		{
		}
    }
}
