namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// The level editor's save and load panel; shows the scenario's name.
    /// </summary>
    public class LevelEditorSaveAndLoadUI
    {
        public LevelEditorInstance LevelEditorInstance;

        public string ScenarioNameText { get; private set; }

        public void UpdateScenarioNameText()
        {
            ScenarioNameText = LevelEditorInstance != null ? LevelEditorInstance.NewScenarioName : null;
        }
    }
}
