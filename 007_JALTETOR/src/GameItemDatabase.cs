/*
 * Indexes the game item definitions held in serialized lists into two id-keyed dictionaries, one
 * for definitions and one for the lists themselves. The dictionaries are built in OnEnable only
 * when bSelfEnable is set, and OnDisable or Reset throw them away. Every lookup reads those
 * dictionaries, so it fails until they have been built. Add indexes one new list into the existing
 * dictionaries, while Remove rebuilds them from all remaining lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using JALTETOR.Save;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.Assertions;
using Random = UnityEngine.Random;
using Object = UnityEngine.Object;

namespace JALTETOR;

public class GameItemDatabase : ScriptableObjectWithID, 
    IDefinitionDatabase<GameItemDefinition>,
    IDefinitionAssetDatabase<GameItemDefinition>,
    IEnumerable<KeyValuePair<long, GameItemDefinition>>
{
    /// <summary>
    /// The serialized source of truth; editing it directly does not update the dictionaries until
    /// GenerateDictionary runs again.
    /// </summary>
    public List<GameItemList> Lists = new();

    /// <summary>
    /// Item id to definition; when ids repeat, the definition indexed first is kept.
    /// </summary>
    [NonSerialized]
    private Dictionary<long, GameItemDefinition> _search;

    [NonSerialized]
    private Dictionary<long, GameItemList> _lists;

    /// <summary>
    /// Set on the database asset that builds its own dictionaries when it is enabled.
    /// </summary>
    [SerializeField]
    private bool bSelfEnable;

    /// <summary>
    /// Count, the enumerators and all lookups dereference _search, so they throw
    /// NullReferenceException while it is null, for example when bSelfEnable is false or after
    /// OnDisable.
    /// </summary>
    public int Count => _search.Count;

    public IEnumerable<GameItemDefinition> Definitions => _search.Values;

    public void FindAll(HashSet<long> ids, List<GameItemDefinition> outResults)
    {
        foreach (var id in ids)
        {
            if (TryGetValue(id, out var result))
                outResults.Add(result);
        }
    }

    public GameItemDefinition Find(long id)
    {
        // Looks up a definition by id. Throws KeyNotFoundException if the id is absent.
        return _search[id];
    }

    public bool TryGetValue(long id, out GameItemDefinition result)
    {
        // Looks up a definition by id; returns false with a null result when it is absent.
        return _search.TryGetValue(id, out result);
    }

    public GameItemDefinition GetDefinitionFromID(long id, PermissiveMode permissiveMode)
    {
        // Strict mode throws KeyNotFoundException for a missing id; any other mode returns null
        // instead.
        if (permissiveMode == PermissiveMode.Strict)
            return _search[id];

        if (_search.TryGetValue(id, out var result))
            return result;

        return null;
    }

    public List<GameItemDefinition> GetDefinitionListFromIDList(List<int> idList, PermissiveMode permissiveMode)
    {
        return CollectDefinitions(new DynamicArray<int>(idList), permissiveMode);
    }

    public List<GameItemDefinition> GetDefinitionListFromIDList(in DynamicArray<int> idList, PermissiveMode permissiveMode)
    {
        return CollectDefinitions(in idList, permissiveMode);
    }

    /// <summary>
    /// The int ids are widened to the long keys. In Strict mode the first missing id throws;
    /// otherwise missing ids are skipped, so ids [1, 5, 9] with 5 absent yield two definitions.
    /// </summary>
    private List<GameItemDefinition> CollectDefinitions(in DynamicArray<int> idList, PermissiveMode permissiveMode)
    {
        var results = new List<GameItemDefinition>();

        for (var i = 0; i < idList.Length; i++)
        {
            if (permissiveMode == PermissiveMode.Strict)
                results.Add(_search[idList[i]]);

            else if (_search.TryGetValue(idList[i], out var strictResult))
                results.Add(strictResult);
        }

        return results;
    }

    public List<GameItemDefinition> GetAllDefinitions()
    {
        var results = new List<GameItemDefinition>();

        foreach (var entry in _search)
            results.Add(entry.Value);

        return results;
    }

    private void OnEnable()
    {
        if (bSelfEnable == false)
            return;

        GenerateDictionary();
    }

    /// <summary>
    /// Lists are indexed in their stored order, so an earlier list wins any duplicate item id.
    /// </summary>
    private void GenerateDictionary()
    {
        _search = new();
        _lists = new();

        foreach (var list in Lists)
        {
            AddList(list);
        }
    }

    private void AddList(GameItemList list)
    {
        // A later list with the same Id replaces the earlier one here, but the earlier list's
        // items stay indexed.
        _lists[list.Id] = list;

        foreach (var item in list.Items)
        {
            if (item == null)
            {
                Debug.LogError($"null def in {list}");
                continue;
            }

            // TryAdd keeps the definition already present, and the duplicate is logged and left
            // out.
            if (_search.TryAdd(item.Id, item))
                continue;

            Debug.LogError("definition id already exists in database, not going to be serialised: " + item.DebugName);
        }
    }

    /// <summary>
    /// After this, lookups fail until OnEnable or Remove rebuilds the dictionaries.
    /// </summary>
    private void Reset()
    {
        _search?.Clear();
        _lists?.Clear();
        _search = null;
        _lists = null;
    }

    private void OnDisable()
    {
        _search?.Clear();
        _lists?.Clear();
_search = null;
        _lists = null;
    }

    public IEnumerator<KeyValuePair<long, GameItemDefinition>> GetEnumerator() => _search.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    

    /// <summary>
    /// Indexes only the new list, so the dictionaries must already exist.
    /// </summary>
    public void Add(GameItemList list)
    {
        Lists.Add(list);
        AddList(list);
    }

    public void Remove(GameItemList list)
    {
        Lists.Remove(list);
        // A full rebuild lets items that the removed list's items had shadowed by id become
        // reachable again.
        GenerateDictionary();
    }

    public GameItemList FindList(long id)
    {
        // Returns null for an unknown id.
        _lists.TryGetValue(id, out var result);
        return result;
    }
}
