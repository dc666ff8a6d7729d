/*
 * Defines a marketing campaign variant with a lite definition, a points-per-period value and a
 * localised reward text, plus a nested Report type whose progress can be saved through its own
 * SaveData class. The overrides fill in the MarketingDefinition campaign contract: creating and
 * destroying a report, applying the campaign to a room with a skill value, report texts and
 * rewards. As written, each override and each Report member returns null, zero or a default value,
 * or has an empty body.
 */
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class MarketingCourseDefinition : MarketingDefinition, IHasLiteDefinition, IValidateData
{
    /// <summary>
    /// Per-campaign report state: Progress is a public field, and the Applicants count it exposes
    /// is always 0 as coded.
    /// </summary>
    public class Report : MarketingDefinition.IReport
    {
        [System.Serializable]
        public class SaveData : MarketingDefinition.IReport.ISaveData
        {
            public float Progress;
        }

        public float Progress;

        public int Applicants
        {
            get
            {
                return 0;
            }
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Returns null rather than a SaveData instance, so this report yields no saved state.
        /// </summary>
        public MarketingDefinition.IReport.ISaveData Save()
        {
            return null;
        }

        public void Load(MarketingDefinition.IReport.ISaveData saveData)
        {
        }
    }

    [SerializeField]
    private MarketingCourseLiteDefinition _liteDefinition;

    [SerializeField]
    private float _pointsPerPeriod;

    [SerializeField]
    private LocalisedString _locReward;

    public override LocalisedString DisplayName => default(LocalisedString);

    public override AssetReferenceAtlasedSprite Icon => null;

    public CourseLiteDefinition Course => null;

    /// <summary>
    /// Receives the report as the base IReport type along with the room and skill value; its body
    /// is empty, so calling it changes nothing.
    /// </summary>
    public override void Apply(RoomInstance roomInstance, float skill, MarketingDefinition.IReport reportIn)
    {
    }

    public override MarketingDefinition.IReport CreateReport()
    {
        return null;
    }

    public override void DestroyReport(MarketingDefinition.IReport reportIn)
    {
    }

    public override string GetReportText(MarketingDefinition.IReport reportIn)
    {
        return null;
    }

    public override string GetReportProgressText(MarketingDefinition.IReport reportIn)
    {
        return null;
    }

    public override List<MarketingDefinition.MarketingReward> GetRewards()
    {
        return null;
    }

    public override void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
    {
    }
}
