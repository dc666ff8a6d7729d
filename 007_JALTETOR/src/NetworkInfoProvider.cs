namespace JALTETOR
{
    /// <summary> The online session's state as the menus see it. </summary>
    public class NetworkInfoProvider
    {
        /// <summary> Whether the GalmeVo manager is signed in with an access token. </summary>
        public bool HasAccessToken => GameApp.Instance?.OnlineManager?.GalmeVo is GalmeVoManager galmeVo
            && galmeVo.state == GalmeVoManager.State.Online && galmeVo.userToken != "";
    }
}
