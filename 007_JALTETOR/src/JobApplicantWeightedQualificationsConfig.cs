namespace JALTETOR
{
    /// <summary>
    /// Weights of the qualifications that job applicants of one staff type come with.
    /// </summary>
    public class JobApplicantWeightedQualificationsConfig : BELLENO.Core.Serialisation.ScriptableObjectWithID
    {
    }
}
