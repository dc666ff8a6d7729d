/*
 * Blittable filter that selects patients by illness and floor area, with a flag for whether to
 * apply a blackboard comparison.
 */
namespace JALTETOR
{
    [System.Serializable]
    public struct PatientFilterBlittable
    {
        public int IllnessFilter;
        public BELLENO.Core.GOOSE.EntityBlittable FloorAreaEntity;
        public bool CompareBlackboard;
        public SCompareBlackboard BlackboardValue;
        public int CompareHash;
    }
}
