using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Utils;

namespace JALTETOR;

/// <summary>
/// Tracks which awards the player holds plus running research totals, and restores them from save
/// data; CalculateAwards is run at each year start.
/// </summary>
public class AwardsManager : IGameSystem, IGameSystemDebug
{
    private AwardsManagerConfig _config;

    public float TotalResearchPointsGenerated { get; private set; } = 0f;

    public int TotalResearchProjectsCompleted { get; private set; } = 0;

    public bool AwardAll { get; private set; } = false;

    /// <summary>
    /// Holds one Award per definition after Load; Save writes only the definition IDs, so per-award
    /// counts are rebuilt from fresh Award instances on load.
    /// </summary>
    public HashSet<Award> Awards { get; } = new();

    public Award[] AllAwards => _config.Awards;

    /// <summary>
    /// Destructor method. Call this method to tidy up references that 
    /// could otherwise lead to memory leaks right before discarding an 
    /// instance of this class.
    /// </summary>
    public void Destroy()
    {

    }

    #region Event Handlers

    private void OnYearStart(int year)
    {
        CalculateAwards();
    }

    private void OnResearchComplete(CampusEvents.Research.Complete e)
    {
        TotalResearchProjectsCompleted++;
    }

    private void OnResearchPointsAdded(CampusEvents.Research.PointsAdded e)
    {
        TotalResearchPointsGenerated += e.PointsGenerated;
    }

    #endregion

    /// <summary>
    /// Checks all eligible awards if conditions are met. If so triggers the campus events for the award.
    /// </summary>
    public void CalculateAwards()
    {
        // Every configured award is checked; a won award is added to the held set, or re-counted
        // if already held.
        foreach (var candidate in AllAwards)
        {
            // When AwardAll is set, prerequisites are skipped and every award is counted and
            // reported.
            if (AwardAll || candidate.PrerequisitesPass())
            {
                var award = Awards.FirstOrDefault(x => x.GetDefID() == candidate.GetDefID()) ?? candidate;
                Awards.Add(award);
                award.IncrementCount();
                BELLENO.Reporter.AwardUnlocked(award.Definition);
            }
        }
    }

    /// <summary>
    /// Gives the awards as in game rewards to the player.
    /// </summary>
    public void GiveRewards()
    {
        foreach(var award in Awards)
        {
            award.GiveRewards();
        }
    }
    
    /// <summary>
    /// Saves the award progress to the user data.
    /// </summary>
    public void Save(ref AwardsManager_SaveData saveData)
    {
        saveData.Awards = Awards.Select(x => x.GetDefID()).ToArray();
        // Load reads both totals back from the same fields.
        saveData.TotalResearchPointsGenerated = TotalResearchPointsGenerated;
        saveData.TotalResearchProjectsCompleted = TotalResearchProjectsCompleted;
    }
    
    /// <summary>
    /// Loads up the award progress from the user data.
    /// </summary>
    public void Load(in AwardsManager_SaveData saveData)
    {
        TotalResearchPointsGenerated = saveData.TotalResearchPointsGenerated;
        TotalResearchProjectsCompleted = saveData.TotalResearchProjectsCompleted;

        // A save with no awards array loads as empty instead of throwing.
        foreach (int award in saveData.Awards ?? Array.Empty<int>())
        {
            var awardDef = Game.GetDefinitionManager().GetDefinition<AwardDefinition>(award);
            
            // A saved ID whose definition no longer exists is logged and dropped, so the next Save
            // omits it.
            if(awardDef == null)
            {
                DebugUtils.LogError(LogCategories.Definitions, this , "Failed to find award definition with ID {0}. Did it exist previously?", award);
                continue;
            }
            
            var award2 = new Award(awardDef);
            Awards.Add(award2);
        }
    }

    #region GetAward()

    /// <summary>
    /// Returns the first held award of type T; with several matches, which one comes back depends
    /// on set enumeration order.
    /// </summary>
    public bool GetAward<T>(out T result) where T : Award
    {
        foreach (var a in Awards)
        {
            if (a is T t)
            {
                result = t;
                return true;
            }
        }

        result = null;
        return false;
    }

    #endregion
}
