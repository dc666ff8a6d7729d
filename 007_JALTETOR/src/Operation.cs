/*
 * Lists the comparisons for checking one value against another.
 */
namespace JALTETOR
{
    public enum Operation
    {
        Equal,
        LessThan,
        MoreThan,
        LessThanOrEqual,
        MoreThanOrEqual,
        NotEqual
    }
}
