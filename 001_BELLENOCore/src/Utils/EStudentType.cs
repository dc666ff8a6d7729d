namespace BELLENO.Core.Utils
{
    /// <summary>
    /// The kind of student: a medical student studies medicine and treats patients.
    /// </summary>
    public enum EStudentType
    {
        IDEAL,
        MEDICAL
    }
}
