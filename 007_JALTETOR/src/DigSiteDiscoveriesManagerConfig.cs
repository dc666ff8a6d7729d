/*
 * A data asset of tuning values for dig-site discoverable items: placement, item counts, timed
 * refills, depth randomisation, a group of forced overrides and the list of discoverable configs.
 * It carries an ID through ScriptableObjectWithID and takes part in data validation through
 * IValidateData, with a validation text and a log level.
 */
using I2.Loc;
using System;
using System.Runtime.CompilerServices;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR;

public class DigSiteDiscoveriesManagerConfig : ScriptableObjectWithID, IValidateData
{
    public string ValidationText { get; set; }

    public bool GenerateRandomPositions;
    public float AverageNumTilesPerItem;

    public float ResetVelocity;
    public float ItemCreationPeriod;
    public float PostAllRevealedRefillWaitDays;
    public float PostLessonRefillWaitDays;
    public float LowerDepthRandomFactor;
    public float UpperDepthRandomFactor;
    public int MaxNumItems;
    
    public DigSiteDiscoverableInteractionsConfig DiscoverableInteractionsConfig;

    /// <summary>
    /// UseForcedData sits with the Force-prefixed fields that follow it.
    /// </summary>
    public bool UseForcedData;
    public int ForceNumItems;
    public float ForceAllItemsYawAngle;
    public float ForceAllItemsPitchAndRollAngle;
    public bool ForceAllItemsPitchAndRollAngleMax;
    public GameItemDefinition ForceItemDefinition;
    public bool DisableFloorLowering;
    
    public DigSiteDiscoverableConfig[] Discoverables;

    public LogLevel ValidationLevel { get; set; }

    public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
    {
    }
}
