namespace JALTETOR
{
    /// <summary> The online session's state as the menus see it. </summary>
    public class NetworkInfoProvider
    {
        /// <summary> True while the GalmeVo manager is signed in, holding the user's token. </summary>
        public bool HasAccessToken => GalmeVoManager.Instance.state == GalmeVoManager.State.Online;
    }
}
