namespace JALTETOR;

/// <summary>
/// Where earned XP came from (EarnedXP.Source); SubGoal_EarnXP counts only Offering when IncludeTallyOfferings is set.
/// </summary>
public enum Value
{
    Other,
    Offering
}
