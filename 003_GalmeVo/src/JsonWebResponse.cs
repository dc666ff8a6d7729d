namespace GalmeVo
{
    /// <summary>
    /// What a finished JsonWebRequest received: its status, a message for the log and the JSON body.
    /// </summary>
    public class JsonWebResponse
    {
        public ResponseStatus Status;
        public string Message;
        public string Data;
    }
}
