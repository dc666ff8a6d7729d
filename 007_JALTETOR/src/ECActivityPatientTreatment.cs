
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

    public struct ECActivityPatientTreatment : IComponentData
    {
        public int  MaxNumPatients;
        public int  MaxNumStaff;        
        public int  MaxNumStudents;
        public bool SetMaxNumPatientsFromItems;
        public long ItemDefinitionID0;
        public long ItemDefinitionID1;
        public long ItemDefinitionID2;
        public long ItemDefinitionID3;
        public int  MaxNumPatientsFromItems;
    }
}
