/*
 * Abstract base for marketing campaigns stored as ID-bearing scriptable objects, holding shared
 * data such as cost, duration in seconds, campaign type, prerequisites, visitors and visitor
 * graphs. Subclasses supply the display name and icon and a per-campaign report: CreateReport
 * makes one, Apply receives it with a room and skill value, the text methods describe it, and
 * DestroyReport receives it at the end. Reports implement IReport so they can be reset, saved to
 * an ISaveData and loaded from one. Validation results are kept in the settable ValidationText and
 * ValidationLevel properties.
 */
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public abstract partial class MarketingDefinition : ScriptableObjectWithID, IUnlockable, IObjectWithID, ISortableItem, IValidateData
{
    public class MarketingReward
    {
        public AssetReferenceAtlasedSprite Icon;

        public LocalisedString DisplayText;
    }

    public partial interface IReport
    {
        /// <summary>
        /// The saved state of a report; each report type has its own.
        /// </summary>
        public interface ISaveData
        {
        }

        void Reset();

        ISaveData Save();

        void Load(ISaveData saveData);
    }

    [SerializeField]
    private LocalisedString _displayName;

    public LocalisedString Description;

    public EMarketingCampaignType Type;

    public int Cost;

    /// <summary>
    /// Campaign length is given in whole seconds.
    /// </summary>
    public int DurationInSeconds;

    /// <summary>
    /// The messages shown over a campaign's life.
    /// </summary>
    public LifecycleMessages Lifecycle;

    [System.Serializable]
    public class LifecycleMessages
    {
        /// <summary>
        /// Shown when a campaign ends.
        /// </summary>
        public MessageDefinition EndedMessage;
    }

    public GameItemLiteDefinition[] PrerequisiteItems;

    public ActivityDefinition RoomActivity;

    public VisitorDefinition[] Visitors;

    public GraphDefinition VisitorGraph;

    public GraphDefinition VisitorGraphEnd;

    public abstract LocalisedString DisplayName { get; }

    public abstract AssetReferenceAtlasedSprite Icon { get; }

    public string ValidationText { get; set; }

    public LogLevel ValidationLevel { get; set; }

    /// <summary>
    /// The report arrives as the base IReport, so an override works with it through that interface
    /// unless it casts to its own report type.
    /// </summary>
    public abstract void Apply(RoomInstance roomInstance, float skill, IReport reportIn);

    public abstract IReport CreateReport();

    public abstract void DestroyReport(IReport reportIn);

    public abstract string GetReportText(IReport reportIn);

    public abstract string GetReportProgressText(IReport report);

    public abstract List<MarketingReward> GetRewards();

    /// <summary>
    /// As coded, this returns false whatever room is passed, and CanAfford and GetUnlockType
    /// likewise return false and the default enum value.
    /// </summary>
    public bool IsValid(RoomInstance room)
    {
        return default(bool);
    }

    public bool CanAfford()
    {
        return default(bool);
    }

    public IUnlockable.EType GetUnlockType()
    {
        return default(IUnlockable.EType);
    }

    /// <summary>
    /// Virtual with an empty body, so a subclass that does not override it performs no validation.
    /// </summary>
    public virtual void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
    {
    }
}
