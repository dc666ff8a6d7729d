namespace JALTETOR
{
    /// <summary> The online session's state as the menus see it. </summary>
    public class NetworkInfoProvider
    {
        public bool HasAccessToken { get; set; }
    }
}
