using System.IO;
using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// Holds the scenario the level editor works on and where installed scenarios are kept.
    /// </summary>
    public static class ScenarioManager
    {
        public static Scenario CurrentScenario { get; set; } = new Scenario();

        /// <summary>
        /// The folder installed scenarios are saved in.
        /// </summary>
        public static string InstalledScenariosFolder => Path.Combine(Application.persistentDataPath, "Scenarios");

        public static void GetScenarioName(out string scenarioName)
        {
            scenarioName = CurrentScenario?.Name ?? string.Empty;
        }

        /// <summary>
        /// The file the current scenario is saved to among the installed scenarios.
        /// </summary>
        public static void GetInstalledScenarioDataPath(out string scenarioDataPath)
        {
            GetScenarioName(out string scenarioName);
            scenarioDataPath = Path.Combine(InstalledScenariosFolder, scenarioName + ".scenario");
        }
    }
}
