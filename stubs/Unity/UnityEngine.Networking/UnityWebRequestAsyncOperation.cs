// Stand-in for UnityEngine.Networking.UnityWebRequestAsyncOperation, not the real one: only the members this project calls.
namespace UnityEngine.Networking
{
    /// <summary>The operation SendWebRequest returns; it is done when the response has been received or the request failed.</summary>
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request)
        {
            webRequest = request;
        }

        public UnityWebRequest webRequest { get; }

        internal void Finish() => Complete();
    }
}
