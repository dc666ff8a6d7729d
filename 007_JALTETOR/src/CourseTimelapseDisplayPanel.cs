using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The course menu's sliding panel that shows the courses over time; while it slides between
	/// courses, CourseInterpolateSlideMode is set.
	/// </summary>
	public class CourseTimelapseDisplayPanel : MonoBehaviour
	{
		public bool CourseInterpolateSlideMode;
	}
}
