/*
 * Creates the manager through its non-public constructor and calls the private
 * GetStudentStartingStats for a student whose four wellbeing counts are 1 to 4. It checks that the
 * WellBeing_ entries hold exactly those values. Sorting first keeps the check independent of key
 * order, and the manager is destroyed in finally.
 */
using System;
using System.Linq;
using System.Reflection;
using BELLENO.Core.Analytics;
using JALTETOR;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>A student's analytics carry each wellbeing level under its own key.</summary>
	public class LevelAnalyticsManagerTests
	{
		[Fact]
		public void StudentStatsKeepEveryWellbeingLevel()
		{
			var manager = (LevelAnalyticsManager)Activator.CreateInstance(typeof(LevelAnalyticsManager), nonPublic: true);
			try
			{
				var student = new StudentInstance { BelowLowLevelWellbeingOverMonth = 1, LowLevelWellbeingOverMonth = 2, GoodLevelWellbeingOverMonth = 3, AboveHighLevelWellbeingOverMonth = 4 };
				var stats = (AnalyticsEventParameters)typeof(LevelAnalyticsManager).GetMethod("GetStudentStartingStats", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, new object[] { student, false });

				var wellbeing = stats.AsSerializable.Where(pair => pair.Key.StartsWith("WellBeing_")).Select(pair => (int)pair.Value).OrderBy(value => value);
				Assert.Equal(new[] { 1, 2, 3, 4 }, wellbeing);
			}
			finally
			{
				manager.Destroy();
			}
		}
	}
}
