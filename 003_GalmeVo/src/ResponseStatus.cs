namespace GalmeVo
{
    /// <summary>
    /// Outcome of a JsonWebRequest: Fail is a refusal by the service (a 4xx answer), NotConnected
    /// means the service could not be reached, Error is any other failure.
    /// </summary>
    public enum ResponseStatus
    {
        Success,
        Fail,
        NotConnected,
        Error
    }
}
