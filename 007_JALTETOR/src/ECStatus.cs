using BELLENO.Core.GOOSE;

namespace JALTETOR;

/// <summary>
/// The statuses of a counting task, under the names its system gives them: each is the task
/// control's status it stands for.
/// </summary>
public static class ECStatus
{
	public const TaskStatus Invalid = TaskStatus.Fail;
	public const TaskStatus Start = TaskStatus.Pending;
	public const TaskStatus Update = TaskStatus.Ticking;
	public const TaskStatus Stop = TaskStatus.Success;
	public const TaskStatus ForceStop = TaskStatus.ForceStop;
}
