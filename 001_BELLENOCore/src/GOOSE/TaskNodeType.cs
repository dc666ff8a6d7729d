/*
 * Sets a plain task apart from the parallel, loop and sequence decorators.
 */
namespace BELLENO.Core.GOOSE
{
    public enum TaskNodeType
    {
        Task = 0,

        Decorator_Parallel = 1,
        Decorator_Loop = 2,
        Decorator_Sequence = 3,
    }
}
