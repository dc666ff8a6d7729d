using System.Collections;

namespace JALTETOR
{
    /// <summary>
    /// The online platform's start-up as a game mode waits on it: its SDKs initialised, then ready.
    /// </summary>
    public class OnlinePlatformSystem : BELLENO.Core.IGameSystem
    {
        public bool EOSInitialised { get; private set; }

        public bool OnlineInitialised { get; private set; }

        public IEnumerator WaitForEOSInitialisation()
        {
            yield break;
        }

        public void InitialiseEOSSDK() => EOSInitialised = true;

        public void InitialiseOnlineSDK() => OnlineInitialised = true;

        public IEnumerator WaitForOnlinePlatformReady()
        {
            while (!OnlineInitialised)
                yield return null;
        }

        public void Destroy()
        {
            EOSInitialised = false;
            OnlineInitialised = false;
        }
    }
}
