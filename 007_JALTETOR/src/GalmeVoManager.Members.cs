using GalmeVo;

namespace JALTETOR
{
    /// <summary>
    /// The one online-services manager of the app and the app it serves.
    /// </summary>
    public partial class GalmeVoManager
    {
        /// <summary>
        /// The manager that the OnlineManager made and registered; null before it has.
        /// </summary>
        public static GalmeVoManager Instance => BELLENO.Core.Singleton.Get<GalmeVoManager>();

        public GameApp Parent => GameApp.Instance;

        public bool enabled = true;

        /// <summary>
        /// True when the game runs inside the developers' browser tool; logins then ask for the Dev role.
        /// </summary>
        public bool browserMode;

        public bool InternalTesterMode { get; set; }

        /// <summary>
        /// Run when the online rooms can be joined; cleared when the status screen lets go of the manager.
        /// </summary>
        public System.Action OnRoomsReadyToBeJoined;

        /// <summary>
        /// Sets what a login needs: the behaviour its coroutines run on, the save upload it writes
        /// the vault credentials to, and the service it calls.
        /// </summary>
        public void Initialise(UnityEngine.MonoBehaviour behaviourToRunCoroutinesOn, SaveUpload upload, ConnectionInfo connection)
        {
            _behaviourToRunCoroutinesOn = behaviourToRunCoroutinesOn;
            saveUpload = upload;
            productionConnectionInfo = connection;
        }

        /// <summary>
        /// Logs out, stopping any login under way, and waits a frame for the UI to catch up.
        /// </summary>
        public System.Collections.IEnumerator ForceLogout()
        {
            StopCurrentCoroutine();
            Logout();
            yield return null;
        }

        /// <summary>
        /// After a fatal online error: stops any login under way and goes offline.
        /// </summary>
        public void FatalErrorReset()
        {
            StopCurrentCoroutine();
            state = State.Offline;
        }

        /// <summary>
        /// Lets go of the behaviour the coroutines run on and of the room callback (the editor's reload).
        /// </summary>
        public void EditorRelease()
        {
            StopCurrentCoroutine();
            OnRoomsReadyToBeJoined = null;
            _behaviourToRunCoroutinesOn = null;
        }

        private void StopCurrentCoroutine()
        {
            if (_behaviourToRunCoroutinesOn != null && _currCoroutineEnumerator != null)
                _behaviourToRunCoroutinesOn.StopCoroutine(_currCoroutineEnumerator);
            _currCoroutineEnumerator = null;
        }
    }
}
