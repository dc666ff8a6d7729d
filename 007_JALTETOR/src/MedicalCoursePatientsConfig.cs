using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    // Token: 0x020009F2 RID: 2546
    public class MedicalCoursePatientsConfig : ScriptableObjectWithID
    {
        // Token: 0x04002786 RID: 10118
        public float MinSpawnTime;

        // Token: 0x04002787 RID: 10119
        public float MaxSpawnTime;

        // Token: 0x04002788 RID: 10120
        public SimpleCurveEvaluator SpawnRateMultiplierByStudentsOnCourseCount;

        // Token: 0x04002789 RID: 10121
        public WeightedPatientSpawnItem[] WeightedPatientSpawnItems;
    }
}
