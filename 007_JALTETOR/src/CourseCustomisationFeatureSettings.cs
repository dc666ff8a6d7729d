using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The game features a course can be customised with (its upgrade items); intersected with the
	/// game's feature settings it gives the ones to show.
	/// </summary>
	public class CourseCustomisationFeatureSettings
	{
		public List<GameFeatureSettings.Feature> Features = new List<GameFeatureSettings.Feature>();

		public bool IsEnabled(GameFeatureSettings.Feature feature)
		{
			return Features.Contains(feature);
		}

		/// <summary>
		/// The features of this course that the game has enabled too.
		/// </summary>
		public CourseCustomisationFeatureSettings Intersection(GameFeatureSettings gameFeatureSettings)
		{
			CourseCustomisationFeatureSettings intersection = new CourseCustomisationFeatureSettings();
			foreach (GameFeatureSettings.Feature feature in Features)
			{
				if (GameFeatureSettings.IsEnabled(feature))
				{
					intersection.Features.Add(feature);
				}
			}
			return intersection;
		}
	}
}
