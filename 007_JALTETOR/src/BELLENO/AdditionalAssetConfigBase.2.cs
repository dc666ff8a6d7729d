/*
 * An empty subclass of ScriptableObjectWithID that adds no members, so its assets hold only what
 * that base class provides.
 */
using BELLENO.Core.Serialisation;

namespace BELLENO;

public class AdditionalAssetConfigBase : ScriptableObjectWithID
{
}
