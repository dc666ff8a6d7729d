using Unity.Entities;
using BELLENO.Core.Entities;
using BELLENO.Core.StateMachine;
using UnityEngine;
using BELLENO.Core;

namespace JALTETOR
{
	/// <summary>
	/// An entity that is a student. Contains student state parameters
	/// and references to related entities (accommodation, course.)
	/// </summary>
	public struct ECStudent : IComponentData, IComponentTimer
	{
		public float TimeOnCourse;
		public float TimeOnCourseSince;
		public bool TimeOnCourseComponent;
		public float timeBeforeActionRoutine;

		/// <summary>
		/// Two separate entity references, so the home the student is assigned to and the one they
		/// have moved into are not assumed to be the same.
		/// </summary>
		public Entity Accommodation;
		public Entity AccommodationMovedIn;
		public Entity CourseEntity;

		/// <summary>
		/// Stored alongside CourseEntity so the course type can be known without reading the course
		/// entity.
		/// </summary>
		public int CourseDefinitionID;

		public float LearningBaseRate;
		public float LearningRate;                      //How fast the student is learning
		/// <summary>
		/// Kept apart from LearningRate so the sabotage reduction can be tracked on its own.
		/// </summary>
		public float LearningRateSabotaged;             //How much the student's learning rate was reduced from sabotage
		public float ClubRating;                        //Students enjoyment of their current clubs
		public float RelationshipRating;                //Students enjoyment of their current relationship
		public float PersonalGoalsRating;               //Students enjoyment of their current personal goals
		public float TuitionFeesRating;                 //Student's enjoyment of the cost of their current course
		public float RelativeTuitionFeesRating;
		public float HouseRating;                       //Total happiness of the student's house
		public float HouseRating_Overcrowding;
		public float HouseRating_Prestige;
		public float SecondsInCampus;                   //The amount of time in seconds that this student has spent in their current campus.
		public float TimeInClass;                       //How much time this student has spent in their current class.
		public float TimeInMedicalConsultation;			//How much time this student has spent in their last medical consultation.

		public int TimesMovedIn;                        //The number of times that this student has moved in to accommodation

		public float AssessmentScore;                   //The score that this student got in their last assessment.

		//Overall attribute values
		public AttributeValue ClubNeed;
		/// <summary>
		/// Tracks recent movement of ClubNeed, not its current value.
		/// </summary>
		public float ClubNeedChangeOverTime;            //How much the student's overall club need has changed over time recently.

		public AttributeValue SelfStudy;
		public AttributeValue Relationship;

		//-DROPOUT-//
		public EDropoutState DropoutCurrentState;               //The current dropout state of the student.
		/// <summary>
		/// Kept next to the current state so a change of dropout state can be noticed between
		/// updates.
		/// </summary>
		public EDropoutState DropoutPreviousState;              //The previous dropout state of the student.

		public float DropoutCountdown;                          //Timer for how long until the student will drop out of their course.
		public bool HasDroppedOut;                              //Whether the student has dropped out.
		/// <summary>
		/// Unlike HasDroppedOut, this refers to the last module rather than the present.
		/// </summary>
		public bool HadDroppedOut;                              //Whether the student dropped out during the last module.
		public bool AllowDropOut;
		public bool IsFavorite;
		/// <summary> The kind of student, and the number of the state they were last in. </summary>
		public BELLENO.Core.Utils.EStudentType StudentType;
		public int LastState;

		/// <summary>
		/// A whole number, unlike the float ratings and XP values.
		/// </summary>
		public int TotalDebt;
		public float XPGained;
		public float XPGainedLastMonth;
		public int ClassesAttended;
		public int ClassesMissed;
		public int ExtraTuitionDone;
		public int PatientsCured;
		public int PatientsFailed;

		/// <summary>
		/// Required by IComponentTimer. It is an auto-property, so it is stored in the component
		/// like the fields.
		/// </summary>
		public float UpdateTimer
		{
			get;
			set;
		}

		public bool IsFailingCourse(CourseInstance course)
		{
			return false;
		}

		/// <summary>
		/// The student's time on course that falls inside an assessment window of the given length.
		/// </summary>
		public float CalculateTimeOnCourse(float window, float startOfYear, bool isAssessmentType)
		{
			return Mathf.Clamp(TimeOnCourse, 0f, window);
		}
	}
}
