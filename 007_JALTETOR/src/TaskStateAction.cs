using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	/// <summary>
	/// What a task system does with one task of a graph and its control entry.
	/// </summary>
	public delegate void TaskStateAction<T>(in T task, ref EDBControlTask control) where T : struct;
}
