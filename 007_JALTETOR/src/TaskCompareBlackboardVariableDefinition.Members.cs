using BELLENO.Core.Logging;

namespace JALTETOR;

public partial class TaskCompareBlackboardVariableDefinition
{
  /// <summary>
  /// The kind of task, as the spawn-type checks name it.
  /// </summary>
  public string TaskType => GetType().Name;

  /// <summary>
  /// Reports a validation problem of the task as a warning.
  /// </summary>
  private void Log(string message) => RaiseValidation(message, null, null, true, LogLevel.Warning);
}
