using Unity.Entities;
using UnityEngine;
using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
	/// <summary>
	/// Triggered when a <see cref="CourseConfig"/> has changed in some way.
	/// </summary>
	public class CourseAltered : IGameEvent
	{
		/// <summary>
		/// The course whose configuration changed, carried as its config rather than a running
		/// instance.
		/// </summary>
		public CourseConfig Course;
	}
}
