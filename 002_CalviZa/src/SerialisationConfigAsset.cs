/*
 * Unity asset that stores serialisation settings as type-name strings and turns them into Type
 * objects on Config after Unity loads it. After deserialisation it resolves the four attribute
 * name lists and the optional resolver type name, then logs any problems the config reports.
 */
using System;
using System.Linq;
using CalviZa.Internal;
using UnityEngine;
using Object = UnityEngine.Object;

namespace CalviZa;

public class SerialisationConfigAsset : ScriptableObject, ISerializationCallbackReceiver
{
    [SerializeField] public SerialisationConfig Config;

    [SerializeField] public string[] SerialiseAttributes;
    [SerializeField] public string[] LoadButDontSaveAttributes;
    [SerializeField] public string[] IgnoreSerialiseAttributes;
    [SerializeField] public string[] IgnoreSerialiseTypeAttributes;

    [SerializeField] public string FormatterResolverTypeName;

    void ISerializationCallbackReceiver.OnBeforeSerialize()
    {
    }

    void ISerializationCallbackReceiver.OnAfterDeserialize()
    {
        // Set up type attributes.
        UpdateTypesFromNames();
        // An empty or missing name leaves the config's existing resolver type as it is. A name
        // that does not resolve sets it to null.
        if (!string.IsNullOrEmpty(FormatterResolverTypeName)) Config.FormatterResolverType = Type.GetType(FormatterResolverTypeName);
        LogErrorMessages();
    }

    public void UpdateTypesFromNames()
    {
        // A name that fails to resolve still adds a null entry after the warning, so each array
        // keeps the length and order of its name list.
        Config.SerialiseAttributes = SerialiseAttributes!.Select(s =>
        {
            Type type = Type.GetType(s);
            if (type == null)
                Debug.LogWarning($"Could not find type for serialisable attribute '{s}.'");
            return type;
        }).ToArray();
        Config.LoadButDontSaveAttributes = LoadButDontSaveAttributes!.Select(s =>
        {
            Type type = Type.GetType(s);
            if (type == null)
                Debug.LogWarning($"Could not find type for serialisable attribute '{s}.'");
            return type;
        }).ToArray();
        Config.IgnoreSerialiseAttributes = IgnoreSerialiseAttributes!.Select(s =>
        {
            Type type = Type.GetType(s);
            if (type == null)
                Debug.LogWarning($"Could not find type for serialisable attribute '{s}.'");
            return type;
        }).ToArray();
        Config.IgnoreSerialiseTypeAttributes = IgnoreSerialiseTypeAttributes!.Select(s =>
        {
            Type type = Type.GetType(s);
            if (type == null)
                Debug.LogWarning($"Could not find type for serialisable attribute '{s}.'");
            return type;
        }).ToArray();
    }
    
    public void LogErrorMessages()
    {
        string[] errorMessages = Config.GetErrorMessages().ToArray();
        // Nothing is logged when the config reports no errors. This check also keeps Aggregate,
        // which throws on an empty sequence, from running on an empty list.
        if (errorMessages.Length > 0)
        {
            Log.Warning($"SerialisationConfigAsset {name} has the following errors:" +
                $"{errorMessages.Select(err => $"\n[Error] {err}").Aggregate((a, b) => a + "\n" + b)}");
        }
    }
}
