namespace BELLENO.Core.GOOSE
{
    public static class TaskSaveDataExtensions
    {
        /// <summary>
        /// The save data held by AllocableUntyped.Create, by reference; it must be of type T.
        /// </summary>
        public static ref T GetBlittable<T>(this ITaskSaveData data) where T : struct, ITaskSaveData
        {
            return ref System.Runtime.CompilerServices.Unsafe.Unbox<T>(data);
        }
    }
}
