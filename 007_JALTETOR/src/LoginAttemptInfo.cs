namespace JALTETOR
{
    /// <summary>
    /// Where a sign-in attempt has got to.
    /// </summary>
    public class LoginAttemptInfo
    {
        public ELoginAttemptNote Note;
    }
}
