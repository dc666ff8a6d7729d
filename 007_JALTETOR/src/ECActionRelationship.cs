using BELLENO.Core.GOOSE;
using Unity.Entities;

#if UNITY_IOS
using Unity.IL2CPP.CompilerServices;
#endif

namespace JALTETOR
{
#if UNITY_IOS
    [Il2CppSetOption(Option.NullChecks, false)]
    [Il2CppSetOption(Option.ArrayBoundsChecks, false)]
#endif

    public class ECActionRelationship : IComponentData
    {
        public Relationship              Relationship;
        public Relationship              LastRelationship;
        public GraphDefinition           Graph;
        public SimpleCurveEvaluator      CurveLevelScore;
        public SimpleCurveEvaluator      CurveDesireScore;
        public SimpleCurveEvaluator      CurveDistanceScore;
    }
}
