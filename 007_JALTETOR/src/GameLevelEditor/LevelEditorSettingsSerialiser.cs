using System.Collections.Generic;
using UnityEngine;
using System.IO;
using BELLENO.Core;
using System.Linq;

using System;

namespace JALTETOR.GameLevelEditor
{
    public class LevelEditorSettingsSerialiser
    {
        private class SettingsData
        {
            public string ScenarioName;

            public bool ExtendedCamera;

            public List<SettingsDataPlot> PlotsListData;
        }

        private class SettingsDataPlot
        {
            public string PlotEditorName;
            public bool IsSelected;
            public bool ShowPlotOverlays;
            public bool ShowPlotLayerBase;
            public bool ShowPlotLayerUnBuilt;
            public bool ShowPlotLayerBuilt;
            public bool ShowPlotLayerBuiltUp;
            public bool ShowPlotLayerIndicators;
        }

        private class ScenarioSettingsData
        {
            public string ScenarioName;
            public string SettingsDataString;
            public SettingsData SettingsData;
        }

        private static string[] cScenarioDataSplitTokens = new string[] { "###SCENARIO###" };
        private const string cTokenScenarioName = "ScenarioName";

        private List<ScenarioSettingsData> _scenariosSettingsData;

        private LevelEditorInstance _levelEditorInstance;

        private string _lastOperationErrorString;
        public string LastOperationErrorString { get { return _lastOperationErrorString; } }
        private static IPlatformDirectoryInfo LevelEditorSettingsDirectoryPath { get { return BELLENODirectories.GetOutputDirectoryInfo(); } }
        private static string LevelEditorSettingsINIFileName { get { return "LevelEditorSettings.ini"; } }
        private static IPlatformFileInfo LevelEditorSettingsINIFilePath
        {
            get {
                return LevelEditorSettingsDirectoryPath.GetFile(LevelEditorSettingsINIFileName);
            }
        }

        public void Destroy()
        {
        }

        public bool Save()
        {
            // Get current level editor info as we might want to serialise for that
            SettingsData settingsData = new SettingsData();

            if (UpdateSettingsDataFromLevelEditor(ref settingsData) == false)
            {
                _lastOperationErrorString = "Failed to update settings data from level editor";
                return false;
            }

            ScenarioSettingsData scenarioSettingsData = GetScenarioSettingsData(settingsData.ScenarioName, true);

            if (scenarioSettingsData == null)
            {
                _lastOperationErrorString = "Failed to find scenario settings data to update";
                return false;
            }

            scenarioSettingsData.SettingsDataString = GetSettingsStringFromSettingsData(settingsData);
            scenarioSettingsData.SettingsData = settingsData;

            // Save the settings to disk
            if (WriteAllScenariosSettingsStringsToFile() == false)
                {
                return false;
                }

            Debug.Log("QXL Scenario Settings Saved To: " + LevelEditorSettingsINIFilePath.GetDebugName());

            return true;
        }

        public bool Load()
        {
            if (ReadAllScenariosSettingsStringsFromFile() == false)
            {
                _lastOperationErrorString = "Failed to open settings data file "+ LevelEditorSettingsINIFilePath.GetDebugName();
                return false;
            }

            // Because we have no idea what scenario we loaded our patch will have set in the settings (grottos are don't know what level they are)
            // Pull out the scenario name and set that straight to the Level Editor, so its the same as before the user went elsewhere to play it
            LevelEditor.Instance.NewScenarioName = AutomatedActionUtils.GetCleanLevelEditorPatchFilename(_scenariosSettingsData[0].ScenarioName, _scenariosSettingsData.Count-1);
            LevelEditor.Instance.HasScenarioBeenLoadedThisSession = true;

            ScenarioSettingsData settingsDataForCurrentActivePatch = GetScenarioSettingsData(AutomatedActionUtils.GetCleanLevelEditorPatchFilename(LevelEditor.Instance.NewScenarioName));
            if (settingsDataForCurrentActivePatch == null)
            {
                _lastOperationErrorString = "Failed to find current active scenario settings data for Loading";
                return false;
            }

            // Recreate the last serialised data to the UI
            if (UpdateLevelEditorFromSettingsData(settingsDataForCurrentActivePatch.SettingsData) == false)
            {
                _lastOperationErrorString = "Failed to update level editor from settings";
                return false;
            }

            Debug.Log("QXL Scenario Settings Loaded From: " + LevelEditorSettingsINIFilePath.GetDebugName());

            return true;
        }

        private ScenarioSettingsData GetScenarioSettingsData(string scenarioName, bool bAllowCreate = false)
        {
            ScenarioSettingsData scenarioSettingsData = _scenariosSettingsData.FirstOrDefault(item => item.ScenarioName == scenarioName);

            // No previous settings for this specific scenario so create one for it
            if ((scenarioSettingsData == null) && (bAllowCreate == true))
            {
                scenarioSettingsData = new ScenarioSettingsData();
                scenarioSettingsData.ScenarioName = scenarioName;
                _scenariosSettingsData.Add(scenarioSettingsData);
            }

            return scenarioSettingsData;
        }

        private bool WriteAllScenariosSettingsStringsToFile()
        {
            // Kcik off with an empty settings file
            LevelEditorSettingsINIFilePath.Delete();

            // Add new settings per scenario split by tokens
            foreach (var scenarioSettings in _scenariosSettingsData)
            {
                using (FileStream fileStream = System.IO.File.Open(LevelEditorSettingsINIFilePath.GetDebugName(), FileMode.Append))
                {
                    using (StreamWriter streamWriter = new StreamWriter(fileStream))
                    {
                        streamWriter.WriteLine("" + cScenarioDataSplitTokens[0]);
                        streamWriter.WriteLine(scenarioSettings.SettingsDataString);
                        streamWriter.WriteLine();
                    }
                }
            }

            return true;
        }

        private bool ReadAllScenariosSettingsStringsFromFile()
        {
            if (LevelEditorSettingsINIFilePath.Exists() == false)
            {
                _lastOperationErrorString = "Failed to open settings data file "+ LevelEditorSettingsINIFilePath.GetDebugName();
                return false;
            }

            _scenariosSettingsData = new List<ScenarioSettingsData>();

            using (FileStream fileStream = System.IO.File.Open(LevelEditorSettingsINIFilePath.GetDebugName(), FileMode.Open))
            {
                using (StreamReader streamReader = new StreamReader(fileStream))
                {
                    string sAllSettingsStrings = streamReader.ReadToEnd();

                    string[] settings = sAllSettingsStrings.Trim().Split(cScenarioDataSplitTokens, StringSplitOptions.RemoveEmptyEntries);

                    foreach (var setting in settings)
                    {
                        ScenarioSettingsData scenarioSettingsData = new ScenarioSettingsData();
                        scenarioSettingsData.ScenarioName = GetScenarioNameFromScenarioSettingDataString(setting);
                        scenarioSettingsData.SettingsDataString = setting;
                        SettingsData settingsData = new SettingsData();
                        UpdateSettingsDataFromString(ref settingsData, setting);
                        scenarioSettingsData.SettingsData = settingsData;
                        _scenariosSettingsData.Add(scenarioSettingsData);
                    }
                }
            }

            return true;
        }

        private string GetScenarioNameFromScenarioSettingDataString(string scenarioSettingsDataStr)
        {
            string sLineStripStart = " " + cTokenScenarioName + ":";
            string sLineStripEnd = "\r";

            scenarioSettingsDataStr = scenarioSettingsDataStr.TrimStart();

            string sScenarioName = scenarioSettingsDataStr.Substring(0, scenarioSettingsDataStr.IndexOf(sLineStripEnd));
            sScenarioName = sScenarioName.Substring(sLineStripStart.Length);

            return sScenarioName;
        }

        private string GetSettingsStringFromSettingsData(SettingsData settingsData)
        {
            string settingsDataString = "";

            settingsDataString += cTokenScenarioName + ": " + settingsData.ScenarioName + "\r";
            settingsDataString += nameof(settingsData.ExtendedCamera) + ": " + settingsData.ExtendedCamera + "\r";

            // Add the Plots Settings

            foreach (var plotsListDataItem in settingsData.PlotsListData)
            {
                settingsDataString += nameof(plotsListDataItem.PlotEditorName) + ": " + plotsListDataItem.PlotEditorName + "\r";
                settingsDataString += nameof(plotsListDataItem.IsSelected) + ": " + plotsListDataItem.IsSelected + "\r";
                settingsDataString += nameof(plotsListDataItem.ShowPlotOverlays) + ": " + plotsListDataItem.ShowPlotOverlays + "\r";
                settingsDataString += nameof(plotsListDataItem.ShowPlotLayerBase) + ": " + plotsListDataItem.ShowPlotLayerBase + "\r";
                settingsDataString += nameof(plotsListDataItem.ShowPlotLayerUnBuilt) + ": " + plotsListDataItem.ShowPlotLayerUnBuilt + "\r";
                settingsDataString += nameof(plotsListDataItem.ShowPlotLayerBuilt) + ": " + plotsListDataItem.ShowPlotLayerBuilt + "\r";
                settingsDataString += nameof(plotsListDataItem.ShowPlotLayerBuiltUp) + ": " + plotsListDataItem.ShowPlotLayerBuiltUp + "\r";
                settingsDataString += nameof(plotsListDataItem.ShowPlotLayerIndicators) + ": " + plotsListDataItem.ShowPlotLayerIndicators + "\r";
            }

            return settingsDataString;
        }

        private bool UpdateSettingsDataFromString(ref SettingsData settingsData, string settingsDataString)
        {
            var plotsFound = 0;

            settingsData.PlotsListData = new List<SettingsDataPlot>();

            var currentPlotSettingData = new SettingsDataPlot();

            using (StringReader streamReader = new StringReader(settingsDataString))
            {
                string line;
                while ((line = streamReader.ReadLine()) != null)
                {
                    if (line.StartsWith(cTokenScenarioName))
                    {
                        settingsData.ScenarioName = line.Substring((cTokenScenarioName + ": ").Length);
                        continue;
                    }

                    if (line.StartsWith(nameof(settingsData.ExtendedCamera)))
                    {
                        settingsData.ExtendedCamera = Convert.ToBoolean(line.Substring((nameof(settingsData.ExtendedCamera) + ": ").Length));
                        continue;
                    }

                    if (line.StartsWith(nameof(currentPlotSettingData.PlotEditorName)))
                    {
                        if (plotsFound > 0)
                        {
                            // Add the previous data as we are starting a new set of entries now
                            settingsData.PlotsListData.Add(currentPlotSettingData);
                            currentPlotSettingData = new SettingsDataPlot();
                        }

                        currentPlotSettingData.PlotEditorName = line.Substring((nameof(currentPlotSettingData.PlotEditorName) + ": ").Length);
                        plotsFound++;

                        continue;
                    }

                    if (line.StartsWith(nameof(currentPlotSettingData.IsSelected)))
                    {
                        currentPlotSettingData.IsSelected = Convert.ToBoolean(line.Substring((nameof(currentPlotSettingData.IsSelected) + ": ").Length));
                        continue;
                    }

                    if (line.StartsWith(nameof(currentPlotSettingData.ShowPlotOverlays)))
                    {
                        currentPlotSettingData.ShowPlotOverlays = Convert.ToBoolean(line.Substring((nameof(currentPlotSettingData.ShowPlotOverlays) + ": ").Length));
                        continue;
                    }

                    if (line.StartsWith(nameof(currentPlotSettingData.ShowPlotLayerBase)))
                    {
                        currentPlotSettingData.ShowPlotLayerBase = Convert.ToBoolean(line.Substring((nameof(currentPlotSettingData.ShowPlotLayerBase) + ": ").Length));
                        continue;
                    }

                    if (line.StartsWith(nameof(currentPlotSettingData.ShowPlotLayerUnBuilt)))
                    {
                        currentPlotSettingData.ShowPlotLayerUnBuilt = Convert.ToBoolean(line.Substring((nameof(currentPlotSettingData.ShowPlotLayerUnBuilt) + ": ").Length));
                        continue;
                    }

                    if (line.StartsWith(nameof(currentPlotSettingData.ShowPlotLayerBuilt) + ": "))
                    {
                        currentPlotSettingData.ShowPlotLayerBuilt = Convert.ToBoolean(line.Substring((nameof(currentPlotSettingData.ShowPlotLayerBuilt) + ": ").Length));
                        continue;
                    }

                    if (line.StartsWith(nameof(currentPlotSettingData.ShowPlotLayerBuiltUp)))
                    {
                        currentPlotSettingData.ShowPlotLayerBuiltUp = Convert.ToBoolean(line.Substring((nameof(currentPlotSettingData.ShowPlotLayerBuiltUp) + ": ").Length));
                        continue;
                    }

                    if (line.StartsWith(nameof(currentPlotSettingData.ShowPlotLayerIndicators)))
                    {
                        currentPlotSettingData.ShowPlotLayerIndicators = Convert.ToBoolean(line.Substring((nameof(currentPlotSettingData.ShowPlotLayerIndicators) + ": ").Length));
                        continue;
                    }
                }
            }

            // If we had any plots add them now
            if (plotsFound > 0)
            {
                settingsData.PlotsListData.Add(currentPlotSettingData);
            }

            return true;
        }

        private bool UpdateSettingsDataFromLevelEditor(ref SettingsData settingsData)
        {
            LevelEditorInstance thisLevelEditorInstance = LevelEditor.Instance;

            settingsData.ScenarioName = AutomatedActionUtils.GetCleanLevelEditorPatchFilename(thisLevelEditorInstance.NewScenarioName);
            settingsData.ExtendedCamera = thisLevelEditorInstance.ExtendedCameraIsEnabled;

            // Serialise all the Plots
            ReadOnlyPlotCollection thingPlots = GenericPlotCollection.Instance.Plots;

            settingsData.PlotsListData = new List<SettingsDataPlot>();

            foreach (var plot in thingPlots)
            {
                SettingsDataPlot plotData = new SettingsDataPlot();

                string plotName = plot.ToString();
                plotName = plotName.Substring((plotName.IndexOf("'")+1));
                plotName = plotName.Substring(0, plotName.IndexOf("'"));

                plotData.PlotEditorName = plotName;
                plotData.IsSelected = plot.IsSelected;
                plotData.ShowPlotOverlays = plot.RenderPlotOverlays;
                plotData.ShowPlotLayerBase = plot.ShowLayer(GenericPlotCollection.ePlotLayerTerrain.Base);
                plotData.ShowPlotLayerUnBuilt = plot.ShowLayer(GenericPlotCollection.ePlotLayerTerrain.UnBuilt);
                plotData.ShowPlotLayerBuilt = plot.ShowLayer(GenericPlotCollection.ePlotLayerTerrain.Built);
                plotData.ShowPlotLayerBuiltUp = plot.ShowLayer(GenericPlotCollection.ePlotLayerTerrain.BuiltUp);
                plotData.ShowPlotLayerIndicators = plot.ShowLayer(GenericPlotCollection.ePlotLayerIndicator.Indicator);

                settingsData.PlotsListData.Add(plotData);
            }

            return true;
        }

        private bool UpdateLevelEditorFromSettingsData(SettingsData settingsData)
        {
            LevelEditorInstance thisLevelEditorInstance = LevelEditor.Instance;

            thisLevelEditorInstance.NewScenarioName = settingsData.ScenarioName;
            thisLevelEditorInstance.SaveAndLoadUI.UpdateScenarioNameText();

            thisLevelEditorInstance.ExtendedCameraIsEnabled = settingsData.ExtendedCamera;

            GenericPlotCollection.Instance.BrushRenderer.ShowPlot(false);
            GenericPlot selectedPlot = GenericPlotCollection.Instance.SelectedPlot;

            ReadOnlyPlotCollection thingPlots = GenericPlotCollection.Instance.Plots;

            // Deslect all first
            foreach (var plot in thingPlots)
            {
                plot.IsSelected = false;
            }

            // Restore the settings per each level area editor that was serialised out
            foreach (var plotData in settingsData.PlotsListData)
            {
                var plot = GenericPlotCollection.Instance.Plots.FirstOrDefault(item => item.IsNameOrDisplayNameEqual(plotData.PlotEditorName));

                if (plot == null)
                {
#if (UNITY_EDITOR || DEVELOPMENT_BUILD)
                    Console.WriteLine("Could not find plot to set data for, plot name: "+ plotData.PlotEditorName);
#endif
                    continue;
                }

                plot.IsSelected = plotData.IsSelected;
                plot.RenderPlotOverlays = plotData.ShowPlotOverlays;
                plot.ShowLayer(GenericPlotCollection.ePlotLayerTerrain.Base, plotData.ShowPlotLayerBase);
                plot.ShowLayer(GenericPlotCollection.ePlotLayerTerrain.UnBuilt, plotData.ShowPlotLayerUnBuilt);
                plot.ShowLayer(GenericPlotCollection.ePlotLayerTerrain.Built, plotData.ShowPlotLayerBuilt);
                plot.ShowLayer(GenericPlotCollection.ePlotLayerTerrain.BuiltUp, plotData.ShowPlotLayerBuiltUp);
                plot.ShowLayer(GenericPlotCollection.ePlotLayerIndicator.Indicator, plotData.ShowPlotLayerIndicators);
            }

            if (selectedPlot != null && !selectedPlot.IsSelected)
                GenericPlotCollection.Instance.SelectedPlot = null;

            OverlayRenderer.RefreshOverlays();
            PlotLayerUtility.RefreshIndicators();

            return true;
        }
    }
}
