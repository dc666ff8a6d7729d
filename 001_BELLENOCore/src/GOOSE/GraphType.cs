/*
 * Graph kinds: character kinds take 1 to 3, below Character_MAX (9), and the other kinds start at
 * 10.
 */
namespace BELLENO.Core.GOOSE
{
public enum GraphType
{
    None = 0,
    Character_Standalone = 1,
    Character_InActivity = 2,
    Character_InInteraction = 3,
    Character_MAX = 9,
    Activity = 10,
    SubGroup = 11,
    Objective = 20,

    LevelScript = 21
}
}
