// Stand-in for UnityEngine.Networking.DownloadHandlerBuffer, not the real one: only the members this project calls.
namespace UnityEngine.Networking
{
    /// <summary>Keeps the whole response body in memory.</summary>
    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        private byte[] _data;

        public override byte[] data => _data;

        internal override void ReceiveData(byte[] body)
        {
            _data = body;
        }
    }
}
