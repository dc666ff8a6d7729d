using System;

namespace JALTETOR;

/// <summary>
/// Flags of a task control that apply to every task.
/// </summary>
[Flags]
public enum EDB_GlobalTaskFlags
{
	None = 0,
	Running = 1
}
