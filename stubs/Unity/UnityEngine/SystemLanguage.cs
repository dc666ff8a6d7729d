// Stand-in for the Unity engine's UnityEngine.SystemLanguage, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum SystemLanguage
    {
        Bulgarian = 4,
        Czech = 7,
        Danish = 8,
        Dutch = 9,
        English = 10,
        Finnish = 13,
        French = 14,
        German = 15,
        Greek = 16,
        Italian = 21,
        Japanese = 22,
        Korean = 23,
        Norwegian = 26,
        Polish = 27,
        Portuguese = 28,
        Romanian = 29,
        Russian = 30,
        Spanish = 34,
        Swedish = 35,
        Thai = 36,
        Turkish = 37,
        Ukrainian = 38,
        ChineseSimplified = 40,
        ChineseTraditional = 41,
        Hungarian = 18,
        Unknown = 42
    }
}
