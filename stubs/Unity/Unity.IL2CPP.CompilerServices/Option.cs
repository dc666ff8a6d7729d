// Stand-in for IL2CPP's compiler Option enum, not the real one: only the members this project calls.
namespace Unity.IL2CPP.CompilerServices
{
    public enum Option
    {
        NullChecks = 1,
        ArrayBoundsChecks = 2,
        DivideByZeroChecks = 3,
    }
}
