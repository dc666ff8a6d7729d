/*
 * Six comparison operators; their values run implicitly from Equal at 0 to Different at 5.
 */
namespace JALTETOR
{
    public enum ComparingOperation
    {
        Equal,
        LessThan,
        MoreThan,
        LessOrEqualThan,
        MoreOrEqualThan,
        Different,
    }
}
