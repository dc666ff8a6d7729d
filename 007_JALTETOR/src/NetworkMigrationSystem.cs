using System.Collections;

namespace JALTETOR
{
    /// <summary>
    /// Moves a shared session between host and client: hosting the current room, or joining an existing one.
    /// </summary>
    public class NetworkMigrationSystem : BELLENO.Core.IGameSystem
    {
        public bool IsHosting { get; private set; }

        public bool IsConnected { get; private set; }

        public IEnumerator ConnectToExistingRoom()
        {
            IsHosting = false;
            IsConnected = true;
            yield break;
        }

        public IEnumerator HostCurrentRoom()
        {
            IsHosting = true;
            IsConnected = true;
            yield break;
        }

        public void Destroy()
        {
            IsHosting = false;
            IsConnected = false;
        }
    }
}
