using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary> A staff occupation and the job role (and its rank) it stands for. </summary>
    public class StaffOccupationDefinition : ScriptableObjectWithID
    {
        public enum EJobRole
        {
            TeacherJunior,
            Teacher,
            TeacherSenior,
            SupportJunior,
            Support,
            SupportSenior,
            JanitorJunior,
            Janitor,
            JanitorSenior,
            Boss,
        }

        public EJobRole JobRole;
    }
}
