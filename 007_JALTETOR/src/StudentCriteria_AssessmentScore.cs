/*
 * Holds a student criterion configured by a score threshold, a grade, a course and a localised
 * description, all private and serialized by Unity. Its overrides supply the criterion's validity
 * check for one student and the message built from a target count.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using BELLENO.Core.Localisation;

namespace JALTETOR;

public class StudentCriteria_AssessmentScore : StudentCriteria
{
	[UnityEngine.SerializeField] private int _scoreThreshold;

	[UnityEngine.SerializeField] private EGrade _requiredGrade;

	[UnityEngine.SerializeField] private CourseLiteDefinition _courseDefinition;

	[UnityEngine.SerializeField] private LocalisedString _description;

	private int Threshold
	{
		get
		{
			return default(int);
		}
	}

	/// <summary>
	/// The student instance arrives by read-only reference through in, so this override cannot
	/// reassign the caller's variable.
	/// </summary>
	public override bool IsValid(in StudentInstance studentInstance)
	{
		return default(bool);
	}

	public override string GetMessage(int targetCount)
	{
		return default(string);
	}
}
