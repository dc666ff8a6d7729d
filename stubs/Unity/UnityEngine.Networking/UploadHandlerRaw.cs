// Stand-in for UnityEngine.Networking.UploadHandlerRaw, not the real one: only the members this project calls.
namespace UnityEngine.Networking
{
    /// <summary>Sends the given bytes as the request body.</summary>
    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            this.data = data;
        }
    }
}
