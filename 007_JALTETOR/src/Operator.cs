/*
 * Lists the four basic arithmetic operations for combining two values.
 */
namespace JALTETOR
{
    public enum Operator
    {
        Add,
        Subtract,
        Multiply,
        Divide
    }
}
