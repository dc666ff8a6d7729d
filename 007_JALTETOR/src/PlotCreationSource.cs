/*
 * Origin of a plot; Unknown, 0, is also the default value.
 */
namespace JALTETOR
{
  public enum PlotCreationSource
  {
    Unknown = 0,
    Scenario = 1,
    LevelSave = 2,
    ScenarioLevelSaveExcluded = 3
  }
}
