/*
 * Four named states, where None is 0, so a default Switch reads as None.
 */
namespace JALTETOR
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x200078A")]
    public enum Switch
    {
        None,
        Start,
        End,
        On
    }
}
