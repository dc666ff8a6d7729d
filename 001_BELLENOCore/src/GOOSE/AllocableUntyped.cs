namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Holds a task's save data of any type behind the untyped ITaskSaveData.
    /// </summary>
    public static class AllocableUntyped
    {
        public static ITaskSaveData Create<T>(T value) where T : struct, ITaskSaveData
        {
            return value;
        }
    }
}
