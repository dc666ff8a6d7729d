using System;

/// <summary>
/// Tuning of the XP students earn on a course: the time in medical consultation that gives the
/// full consultation factor, and the time on course from which it counts.
/// </summary>
[Serializable]
public class XPConstants
{
	public float TimeInMedicalConsultationDivider;
	public float TimeOnCourse1;
}
