using System;
using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.StudentProject
{
	/// <summary>
	/// Triggered when a <see cref="StudentProject"/> is progressed by one week with some percentage completion gained.
	/// </summary>
	public class Progress : IGameEvent
	{
		/// <summary>
		/// Sent once per week of progress; read the completion from the project.
		/// </summary>
		public JALTETOR.StudentProject StudenProject;
	}
}
