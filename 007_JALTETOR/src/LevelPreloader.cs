/*
 * Declares a level preloader that implements IEnumerator, so a caller can step it through MoveNext
 * like a coroutine. The State enum lists its stages, and the _state field holds the current one.
 * String reference sets pair with caches keyed by string, and Unity ResourceManagement async
 * handles load lists of item validators and staff job definitions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using BELLENO.Core.Logging;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR;

public class LevelPreloader : IEnumerator
{
    /// <summary>
    /// The stages are declared in order, from Initializing through the three loading steps to
    /// AssetsLoaded and Finished.
    /// </summary>
    private enum State
    {
        Initializing,
        Initialized,
        LoadingItemValidations,
        LoadingStaffJobDefinitions,
        LoadingCharacterPrefabs,
        AssetsLoaded,
        Finished
    }

    /// <summary>
    /// Caches map a string key to a loaded object, while the HashSet fields keep each key only
    /// once.
    /// </summary>
    private Dictionary<string, ItemValidator> _validatorCache;

    private Dictionary<string, StaffJobDefinition> _staffJobDefinitionCache;

    private HashSet<string> _validatorReferences;

    private HashSet<string> _staffJobDefinitionReferences;

    private IEnumerable<RoomDefinition> _rooms;

    private HashSet<GameItemDefinition> _items;

    /// <summary>
    /// Each handle's result is a whole list of one asset type, not a single object.
    /// </summary>
    private AsyncOperationHandle<IList<ItemValidator>> _validatorsOperationHandle;

    private AsyncOperationHandle<IList<StaffJobDefinition>> _staffJobDefinitionsOperationHandle;

    private State _state;

    private Stopwatch _stopwatch;

    private Stopwatch _stopwatchAssets;

    private bool isPrimary;

    private LevelConfig _levelConfig;

    public object Current { get; }

    private void Initialize()
    {
    }

    public bool MoveNext()
    {
        return false;
    }

    public void Reset()
    {
    }

    private bool TryGatherReferences()
    {
        return false;
    }

    private void GatherComponentReferences(EntityDefinition entityDefinition)
    {
    }

    /// <summary>
    /// TObject ties the handle's list type to the cache's value type, and callback defaults to
    /// null.
    /// </summary>
    private void PopulateReferenceCache<TObject>(HashSet<string> references, AsyncOperationHandle<IList<TObject>> handle, Dictionary<string, TObject> cache, Action<TObject> callback = null)
    {
    }

    private bool TryLoadItemValidators()
    {
        return false;
    }

    private bool TryLoadingStaffJobDefinitions()
    {
        return false;
    }

    private void AssignAssets()
    {
    }

    private void AssignRoomComponents()
    {
    }

    private void AssignComponents(EntityDefinition entityDefinition)
    {
    }

    public void PostLoad()
    {
    }

    private void CleanUp()
    {
    }

    private void ReleaseComponents(EntityDefinition entityDefinition)
    {
    }

    public void Release()
    {
    }

    [StackTraceIgnore]
    private void LogTiming(HashSet<string> references)
    {
    }
}
