// Stand-in for UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationStatus, not the real one: only the members this project calls.
namespace UnityEngine.ResourceManagement.AsyncOperations
{
    public enum AsyncOperationStatus
    {
        None,
        Succeeded,
        Failed
    }
}
