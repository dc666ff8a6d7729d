namespace BELLENO.Core.Utils
{
    /// <summary>
    /// Checks and sums on student data shared by the game's student code.
    /// </summary>
    public static class StudentUtils
    {
        /// <summary> The rent the student owes per year for the accommodation: the accommodation's rent. </summary>
        public static int CalculateRentPerYear(ref JALTETOR.ECStudent student, ref JALTETOR.ECAccommodation accommodation)
        {
            return accommodation.DefaultRentPerYear;
        }

        public static bool IsMedicalStudent(Student student) => student.StudentType == EStudentType.MEDICAL;
    }
}
