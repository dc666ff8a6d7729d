using System.IO;

namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// Writes a scenario to its file in binary form: its name, then its world and floor area limits.
    /// </summary>
    public static class ScenarioManagerBinary
    {
        public static void SerialiseScenario_Binary(Scenario scenario, string scenarioName, string scenarioDataPath)
        {
            string folder = Path.GetDirectoryName(scenarioDataPath);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            using (var writer = new BinaryWriter(File.Create(scenarioDataPath)))
            {
                writer.Write(scenarioName ?? string.Empty);
                writer.Write(scenario.WorldSpaceLimits.Min);
                writer.Write(scenario.WorldSpaceLimits.Max);
                writer.Write(scenario.FloorAreaLimits.Min.x);
                writer.Write(scenario.FloorAreaLimits.Min.y);
                writer.Write(scenario.FloorAreaLimits.Max.x);
                writer.Write(scenario.FloorAreaLimits.Max.y);
            }
        }
    }
}
