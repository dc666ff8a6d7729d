// Stand-in for UnityEngine.Networking.DownloadHandler, not the real one: only the members this project calls.
using System;
using System.Text;

namespace UnityEngine.Networking
{
    /// <summary>Receives the body of a UnityWebRequest's response.</summary>
    public abstract class DownloadHandler : IDisposable
    {
        public virtual byte[] data => null;

        /// <summary>The received body read as UTF-8.</summary>
        public virtual string text => data == null ? null : Encoding.UTF8.GetString(data);

        internal abstract void ReceiveData(byte[] body);

        public void Dispose() { }
    }
}
