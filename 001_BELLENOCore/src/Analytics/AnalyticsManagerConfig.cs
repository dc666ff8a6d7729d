/*
 * Serialized asset holding analytics settings: one AnalyticsGameEventInfo per kind of event, the
 * idle timeout and the performance and heartbeat intervals in seconds, and two integer
 * identifiers.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace BELLENO.Core.Analytics;

public class AnalyticsManagerConfig : ScriptableObjectWithID
{
    public AnalyticsGameEventInfo AwardStarInfo;

    /// <summary>
    /// A const is compiled into its callers and is not serialized, so changing it needs a rebuild
    /// rather than an asset edit.
    /// </summary>
    public const int GameSessionIdentifier = 1;

    public AnalyticsGameEventInfo GameSessionCloseInfo;

    public AnalyticsGameEventInfo GameSessionHeartbeatInfo;

    public AnalyticsGameEventInfo GameSessionOpenInfo;

    public AnalyticsGameEventInfo EndLevelInfo;

    public AnalyticsGameEventInfo FrameRateInfo;

    public float IdleTimeoutSeconds;

    public AnalyticsGameEventInfo LearningSummaryYearEndInfo;

    public AnalyticsGameEventInfo LearningSummaryYearStartInfo;

    public AnalyticsGameEventInfo ModdingInfo;

    public AnalyticsGameEventInfo MonthlyRoomsSummaryInfo;

    public AnalyticsGameEventInfo MonthlySummaryInfo;

    public float PerformanceIntervalSeconds;

    public float PrismHeartbeatIntervalSeconds;

    public AnalyticsGameEventInfo RemixScoreInfo;

    public AnalyticsGameEventInfo SaveSystemInfo;

    public AnalyticsGameEventInfo SaveTransferInfo;

    /// <summary>
    /// Also a const, so it cannot be edited on the asset.
    /// </summary>
    public const int TitleIdentifier = 19;
}
