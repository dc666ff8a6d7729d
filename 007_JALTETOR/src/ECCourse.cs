namespace JALTETOR
{
    using Unity.Entities;
    
#if UNITY_IOS
    using Unity.IL2CPP.CompilerServices;
#endif

#if UNITY_IOS
    [Il2CppSetOption(Option.NullChecks, false)]
    [Il2CppSetOption(Option.ArrayBoundsChecks, false)]
#endif
 
    public struct ECCourse : IComponentData
    {
        public float StartOfYearForAssessmentInSeconds;
        public float XPBonusPercentage;
        public float XPMultiplier;
        public float XPMultiplierLerp;

        public int                         CurrentYear;
        public int                         NumYears;
        public CourseAssessmentScoring     CourseAssessmentScoring;

        /// <summary>
        /// The kind of course, as its definition's CourseType.
        /// </summary>
        public ECourseType                 Type;
    }
}
