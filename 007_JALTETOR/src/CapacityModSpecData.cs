
/*
 * A serialisable capacity amount paired with a flag that says whether it also affects
 * accommodation.
 */
namespace JALTETOR
{
    [System.Serializable]
    public struct CapacityModSpecData
    {
        public int Capacity;
        public bool AffectAccommodation;
    }
}
