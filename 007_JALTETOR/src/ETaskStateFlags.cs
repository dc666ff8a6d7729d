using System;

namespace JALTETOR;

/// <summary>
/// State flags of a task control.
/// </summary>
[Flags]
public enum ETaskStateFlags
{
	None = 0,
	Running = 1,
	Killed = 2
}
