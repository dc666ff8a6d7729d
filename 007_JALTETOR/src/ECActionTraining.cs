using BELLENO.Core.GOOSE;

#if UNITY_IOS
using Unity.IL2CPP.CompilerServices;
#endif
using Unity.Entities;

namespace JALTETOR
{
#if UNITY_IOS
    [Il2CppSetOption(Option.NullChecks, false)]
    [Il2CppSetOption(Option.ArrayBoundsChecks, false)]
#endif

    public class ECActionTraining : IComponentData
    {
        public int RoomID;
        public int LastRoomID;

        public GraphDefinition               Graph;
        public GraphDefinition               LastGraph;
        public StaffTrainingDefinitionID     TrainingDefinition;
        public QualificationDefinitionID     QualificationDefinition;
        
        public SimpleCurveEvaluator          CurveDistanceScore;

        public CharacterStatusEffectBaseDefinition TrainingCompleteStatusEffect;
    }
}
