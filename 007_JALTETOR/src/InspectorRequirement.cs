namespace JALTETOR
{
    /// <summary>
    /// One requirement a qualification's training shows in the inspector: the course qualification
    /// the staff member must hold.
    /// </summary>
    [System.Serializable]
    public class InspectorRequirement
    {
        public QualificationDefinition RequiredCourseQualification;
    }
}
