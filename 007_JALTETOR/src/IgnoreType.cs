/*
 * The two kinds of thing that can be ignored: an interaction or an item.
 */
#nullable enable

namespace JALTETOR
{
    public enum IgnoreType
    {
        Interaction = 0,
        Item
    }
}
