namespace JALTETOR;

public static class UniversityMetadataUtils
{
    public static bool IsMetagameStat(UniversityLeaderboards type)
    {
        bool univStat = (type == UniversityLeaderboards.AcademicEro)
            || (type == UniversityLeaderboards.Relationships_HappyCouples);

        return !univStat;
    }

    public static bool TryGetRemixData(this OnlineMetadata metadata, RemixChallengeLiteConfig remixConfig, out OnlineRemixData data)
    {
        data = default;
        return metadata.Body.Remix != null && metadata.Body.Remix.ContData.TryGetValue(remixConfig.ContinentLabel, out data);
    }

    public static float GetScore(this OnlineMetadataUniversity metadata, UniversityLeaderboards type)
    {
        return type switch
        {
            UniversityLeaderboards.AcademicEro => (float)metadata.AcademicEro,
            _ => 0f,
        };
    }

    public static float GetScore(this OnlineMetadataMetagame metadata, UniversityLeaderboards type)
    {
        return type switch
        {
            UniversityLeaderboards.Relationships_HappyCouples => (float)metadata.HappyCouples,
            UniversityLeaderboards.Beauty => (float)metadata.Beauty,
            UniversityLeaderboards.Populace => (float)metadata.Populace,
            UniversityLeaderboards.Reputation => metadata.Reputation,

            _ => 0f,
        };
    }

    public static string Format(UniversityLeaderboards type, float value)
    {
        if (IsMetagameStat(type))
        {
            if (type == UniversityLeaderboards.Reputation)
            {
                return value.ToString(Metagame.REP_FORMAT);
            }

            return ((int)value).ToStringCommas();
        }

        if (type == UniversityLeaderboards.AcademicEro)
        {
#if DEVELOPMENT
            return value.ToStringCommas() + " <size=80%>- (" + ((int)value * AcademicScoreRule.ERO_VALUE_DISPLAY_MULTIPLIER).ToStringCommas() + ")</size>";
#else
            return (int)value == 0 ? "---" : (((int)value * AcademicScoreRule.ERO_VALUE_DISPLAY_MULTIPLIER).ToStringCommas());
#endif
        }

        return value.ToStringCommas();
    }
}
