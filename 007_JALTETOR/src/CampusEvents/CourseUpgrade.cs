using Unity.Entities;
using UnityEngine;
using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
	/// <summary>
	/// Triggered when the settings for a course have been upgraded.
	/// </summary>
	public class CourseUpgrade : IGameEvent
	{
		/// <summary>
		/// The upgraded course config; NumberOfLevels says how many levels were gained.
		/// </summary>
		public CourseConfig Course;
		public int NumberOfLevels;
	}
}
