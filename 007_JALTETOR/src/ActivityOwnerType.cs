/*
 * Enumerates owners of an activity, with explicit values Room 0, Item 1, Character 2.
 */
namespace JALTETOR
{
    public enum ActivityOwnerType
    {
        Room = 0,
        Item = 1,
        Character = 2,
    }
}
