using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// A part of a course's teaching (a year or a term); each names the room its students study in
	/// on their own.
	/// </summary>
	public abstract class CourseCategoryDefinition : ScriptableObject
	{
		public RoomDefinition SelfStudyBuilding;
	}
}
