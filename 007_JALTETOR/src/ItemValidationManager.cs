/*
 * Runs an item through a list of validators and folds their answers into one result. Each public
 * entry point funnels into ProcessValidateInternal, which filters validators by the active
 * validation modes and the position-amending flag. For each validator that passes the filter, it
 * asks the validator for a verdict and optionally lets it apply its changes.
 * UpdateValidationManagerResult then merges that verdict into a shared
 * ItemValidationManagerResult. The manager also keeps a static Instance, a set of validation modes
 * that changes which validators run and what is collected, and a list of removed items.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
  /// <summary>
  /// Merged outcome of one validation run: starts valid, and each validator can only turn it
  /// invalid or raise its update flags.
  /// </summary>
  public class ItemValidationManagerResult
  {
    public bool _bValid;
    public bool _bHasUpdatedItemRotation;
    public bool _bHasUpdatedItemWorldPosition;
    public bool _bHasUpdatedItemFloorArea;
    public FloorAreaInstance _newItemParentFloorArea;
    public string _reason;
    /// <summary>
    /// Copied from the last validator that failed, along with _reason.
    /// </summary>
    public int _invalidReasonTypeIndex;
    public HashSet<GameItemInstance> _lastQueryInvalidItems;
    public bool _bBuildDebugStrings;
    public List<string> _debugStringsValidatorsAll;
    public List<string> _debugStringsValidatorsProcessed;

    /// <summary>
    /// The run adds debug strings through null-conditional calls, so these lists stay null and
    /// collect nothing unless this is called on the result first.
    /// </summary>
    public void SetBuildDebugStrings()
    {
      this._debugStringsValidatorsAll = new List<string>();
      this._debugStringsValidatorsProcessed = new List<string>();
      this._bBuildDebugStrings = true;
    }

    /// <summary>
    /// Merges this result's invalid items into the caller's set and creates that set only when
    /// there is something to add; with no recorded invalid items the caller's reference is left as
    /// it was, possibly null.
    /// </summary>
    public void AddInvalidItemsTo(ref HashSet<GameItemInstance> retInvalidItems)
    {
      if (this._lastQueryInvalidItems == null)
        return;
      if (retInvalidItems == null)
        retInvalidItems = new HashSet<GameItemInstance>();
      foreach (GameItemInstance instance in this._lastQueryInvalidItems)
        retInvalidItems.Add(instance);
    }
  }

  /// <summary>
  /// Instance is reassigned by every constructor call, so the most recently created manager is the
  /// one that static callers see.
  /// </summary>
  public class ItemValidationManager : MustCallDestroy, IGameSystem
  {
    /// <summary>
    /// The validation manager of the running game, set when it is created.
    /// </summary>
    public static ItemValidationManager Instance { get; private set; }

    public ItemValidationManager()
    {
      Instance = this;
    }

    /// <summary>
    /// The items being validated, and what validation did with them.
    /// </summary>
    public List<GameItemInstance> AllItemInstances { get; set; } = new List<GameItemInstance>();

    public class AddRemoveItemTargetOutcome
    {
      public bool ShouldRemove;
    }

    public class AddRemoveItemResultItemOutcomeRemove
    {
      public GameItemInstance GameItemInstance;
    }

    public List<AddRemoveItemResultItemOutcomeRemove> RemovedItems { get; } = new List<AddRemoveItemResultItemOutcomeRemove>();

    /// <summary>
    /// Records an item that validation removes.
    /// </summary>
    public void AddRemoveItemResult(AddRemoveItemTargetOutcome outcome, AddRemoveItemResultItemOutcomeRemove removal)
    {
      // Nothing is recorded unless the outcome asks for removal; List.Remove drops only the first
      // matching entry and does nothing if the item is absent.
      if (outcome.ShouldRemove)
      {
        RemovedItems.Add(removal);
        AllItemInstances.Remove(removal.GameItemInstance);
      }
    }

    /// <summary>
    /// Items are validated only while a validation manager runs.
    /// </summary>
    public static bool ShouldItemPerformValidation(GameItemInstance item) => item != null && Instance != null;

    /// <summary>
    /// Validates and applies (all validators, or only the position-amending ones); true when the
    /// item is valid.
    /// </summary>
    public bool TryExecuteItemValidation(GameItemInstance item, ref ItemValidationManagerResult result, Vector3 validationPosition, bool bPositionAmendingValidatorsOnly)
    {
      // Both paths pass bApplyValidation as true, so validators always apply their changes here,
      // unlike IsValid.
      result = bPositionAmendingValidatorsOnly ? this.ValidatePositionAmendingValidatorsOnly(item, validationPosition) : this.Validate(item, validationPosition);
      // ProcessValidateInternal returns null for a null item, which reads as invalid.
      return result != null && result._bValid;
    }

    public Vector3 ValidationPosition { get; private set; }

    public bool BuildDebugStrings => false;

    public int ValidationCount { get; private set; }

    public ItemValidationManagerResult Validate(GameItemInstance item, Vector3 validationPosition) => this.ProcessValidateInternal(item, validationPosition, true);

    public ItemValidationManagerResult ValidatePositionAmendingValidatorsOnly(
      GameItemInstance item,
      Vector3 validationPosition)
    {
      return this.ProcessValidateInternal(item, validationPosition, true, true);
    }

    public ItemValidationManagerResult IsValid(GameItemInstance item, Vector3 validationPosition) => this.IsValidGeneral(item, validationPosition, false);

    public ItemValidationManagerResult IsValidGeneral(
      GameItemInstance item,
      Vector3 validationPosition,
      bool bApplyValidation)
    {
      return this.ProcessValidateInternal(item, validationPosition, bApplyValidation);
    }

    /// <summary>
    /// Calls just the given validator, with no relevance filter, no apply step and no increment of
    /// ValidationCount; ListInvalidItems mode still affects what is collected.
    /// </summary>
    public ItemValidationManagerResult ValidateWithSingleValidator(
      GameItemInstance item,
      Vector3 validationPosition,
      ItemValidator itemValidator)
    {
      this.ValidationPosition = validationPosition;
      ItemValidationManagerResult retResult = new ItemValidationManagerResult();
      retResult._bValid = true;
      this.UpdateValidationManagerResult(retResult, itemValidator.IsValid(this, item, item._campusStateAtThisTime), item, itemValidator);
      return retResult;
    }

    public void AddValidationMode(ItemValidationMode validationMode)
    {
      // The set is created on first use, and a null set means no modes are active; adding a mode
      // twice keeps a single entry.
      if (this._validationModes == null)
        this._validationModes = new HashSet<ItemValidationMode>();
      this._validationModes.Add(validationMode);
    }

    public void RemoveValidationMode(ItemValidationMode validationMode)
    {
      if (this._validationModes == null)
        return;
      this._validationModes.Remove(validationMode);
    }

    public bool HasValidationMode(ItemValidationMode validationMode)
    {
      if (this._validationModes == null)
        return false;
      return this._validationModes.Contains(validationMode);
    }

    private ItemValidationManagerResult ProcessValidateInternal(
      GameItemInstance item,
      Vector3 validationPosition,
      bool bApplyValidation = false,
      bool bPositionAmendingValidatorsOnly = false)
    {
      if (item == null)
        return null;
      // The count goes up once per run with a non-null item, whatever the number of validators.
      ++this.ValidationCount;
      this.ValidationPosition = validationPosition;
      ItemValidationManagerResult retResult = new ItemValidationManagerResult();
      retResult._bValid = true;
      // Validators run in cache order, and every one that is relevant runs even after the result
      // has become invalid.
      for (int index = 0; index < this._validatorCache.Count; ++index)
      {
        ItemValidator itemValidator = this._validatorCache[index];
        if (this.IsValidatorRelevant(itemValidator, bPositionAmendingValidatorsOnly))
        {
          CampusState campusStateAtThisTime = item._campusStateAtThisTime;
          ItemValidatorResult itemValidatorResult = itemValidator.IsValid(this, item, campusStateAtThisTime);
          // A validator whose ShouldForceApplyValidation returns true applies its changes even
          // during a check-only call such as IsValid.
          if (bApplyValidation || itemValidator.ShouldForceApplyValidation())
            itemValidator.ApplyValidation(this, item, campusStateAtThisTime, itemValidatorResult);
          this.UpdateValidationManagerResult(retResult, itemValidatorResult, item, itemValidator);
          retResult._debugStringsValidatorsAll?.Add(itemValidatorResult._debugString);
        }
      }
      return retResult;
    }

    private bool IsValidatorRelevant(
      ItemValidator validator,
      bool bPositionAmendingValidatorsOnly)
    {
      // Example: with CampusMigration active, only PreGeneratePipeValidator and
      // PreGenerateTerrainValidator instances pass; if position-amending-only is also requested,
      // they must also return true from IsPositionAmending.
      return (!bPositionAmendingValidatorsOnly || validator.IsPositionAmending()) && (this._validationModes == null || !this._validationModes.Contains(ItemValidationMode.CampusMigration) || validator is PreGeneratePipeValidator || validator is PreGenerateTerrainValidator);
    }

    private void UpdateValidationManagerResult(
      ItemValidationManagerResult result,
      ItemValidatorResult itemValidatorResult,
      GameItemInstance item,
      ItemValidator itemValidator)
    {
      // Once any validator fails, _bValid stays false; _reason and the reason index are
      // overwritten by each later failure, so the last failing validator's message is the one
      // kept.
      if (!itemValidatorResult._bValid)
      {
        result._bValid = false;
        result._reason = itemValidator.GetInvalidMessage(item, itemValidatorResult._invalidReasonTypeIndex);
        result._invalidReasonTypeIndex = itemValidatorResult._invalidReasonTypeIndex;
        // Invalid items are only gathered in ListInvalidItems mode; the validator's set is created
        // if needed so that the loop never iterates a null set.
        if (this._validationModes != null && this._validationModes.Contains(ItemValidationMode.ListInvalidItems))
        {
          if (result._lastQueryInvalidItems == null)
            result._lastQueryInvalidItems = new HashSet<GameItemInstance>();
          itemValidatorResult.CreateInvalidItemsList();
          foreach (GameItemInstance invalidItem in itemValidatorResult._invalidItems)
            result._lastQueryInvalidItems.Add(invalidItem);
        }
      }
      // The update flags are sticky: if any validator reports an update, the merged flag is true.
      if (itemValidatorResult._bHasUpdatedItemRotation)
        result._bHasUpdatedItemRotation = true;
      if (itemValidatorResult._bHasUpdatedItemWorldPosition)
        result._bHasUpdatedItemWorldPosition = true;
      // If several validators move the item to another floor area, the last one's area wins.
      if (itemValidatorResult._bHasUpdatedItemFloorArea)
      {
        result._bHasUpdatedItemFloorArea = true;
        result._newItemParentFloorArea = itemValidatorResult._newItemParentFloorArea;
      }
      result._debugStringsValidatorsProcessed?.Add(itemValidatorResult._debugString);
    }

    /// <summary>
    /// Validators in the order ProcessValidateInternal runs them.
    /// </summary>
    private List<ItemValidator> _validatorCache;

    private HashSet<ItemValidationMode> _validationModes;
  }

  public class ItemValidatorResult
  {
    public bool _bValid;
    public bool _bHasUpdatedItemRotation;
    public bool _bHasUpdatedItemWorldPosition;
    public bool _bHasUpdatedItemFloorArea;
    public FloorAreaInstance _newItemParentFloorArea;
    public int _invalidReasonTypeIndex;
    public HashSet<GameItemInstance> _invalidItems;
    public string _debugString;

    /// <summary>
    /// Safe to call repeatedly; an existing set and its contents are kept.
    /// </summary>
    public void CreateInvalidItemsList()
    {
      if (this._invalidItems != null)
        return;
      this._invalidItems = new HashSet<GameItemInstance>();
    }
  }

  /// <summary>
  /// Base validator whose default IsValid returns a fresh result, whose _bValid is false by
  /// default, so a subclass must set it true for the item to pass.
  /// </summary>
  public abstract class ItemValidator : ScriptableObjectWithID
  {
    public virtual ItemValidatorResult CreateItemValidatorResult() => new ItemValidatorResult();

    public virtual void PreAllValidations(
      ItemValidationManager mgr,
      GameItemInstance item,
      CampusState campusState)
    {
    }

    public virtual ItemValidatorResult IsValid(
      ItemValidationManager mgr,
      GameItemInstance item,
      CampusState campusState)
    {
      return this.CreateItemValidatorResult();
    }

    public virtual void ApplyValidation(
      ItemValidationManager mgr,
      GameItemInstance item,
      CampusState campusState,
      ItemValidatorResult itemValidatorResult)
    {
    }

    /// <summary>
    /// The reason index is ignored here, so every failure from this validator returns the same
    /// serialized message unless a subclass overrides this.
    /// </summary>
    public virtual string GetInvalidMessage(GameItemInstance item, int invalidReasonTypeIndex = -1) => (string) this.InvalidMessage;

    public virtual bool ShouldForceApplyValidation() => false;

    /// <summary>
    /// Decides whether the validator takes part in position-amending-only runs.
    /// </summary>
    public virtual bool IsPositionAmending() => false;

    [SerializeField]
    private LocalisedString InvalidMessage;
  }
}
