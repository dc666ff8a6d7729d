// Stand-in for UnityEngine.Networking.UploadHandler, not the real one: only the members this project calls.
using System;

namespace UnityEngine.Networking
{
    /// <summary>Holds the body a UnityWebRequest sends.</summary>
    public abstract class UploadHandler : IDisposable
    {
        public byte[] data { get; protected set; }

        public void Dispose() { }
    }
}
