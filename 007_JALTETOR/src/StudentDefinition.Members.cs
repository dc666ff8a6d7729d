namespace JALTETOR
{
    public partial class StudentDefinition
    {
        /// <summary> The character the student is made as: the definition itself. </summary>
        public CharacterDefinition CharacterDefinition => this;

        /// <summary> The student's name. </summary>
        public StatValue<string> StudentName;

        /// <summary> The scholarship programme the student follows. </summary>
        public ScholarshipProgramme ScholarshipTimeline = new ScholarshipProgramme();

        public class ScholarshipProgramme
        {
            public string Name;
            public int Duration;

            public override string ToString() => Name ?? "";
        }
    }
}
