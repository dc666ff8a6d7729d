using BELLENO.Core.Serialisation;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Asset that makes the runtime arrival method for a given entity.
/// </summary>
public abstract class ArrivalMethodDefinition : ScriptableObjectWithID
{
	public abstract ArrivalMethod Create(Entity entity);

	public int DefinitionID;
	public ArrivalMethodDefinition FallbackMethod;

	/// <summary>
	/// The variants of this arrival method, by definition index; each can be switched off.
	/// </summary>
	public System.Collections.Generic.List<ArrivalMethodDefinition> Definitions = new System.Collections.Generic.List<ArrivalMethodDefinition>();

	public ArrivalMethodDefinition this[int index] => Definitions[index];

	public bool enabled = true;

	/// <summary>
	/// The methods of this definition among those given, in a pooled list to dispose after use.
	/// </summary>
	public DisposableList<ArrivalMethod> FindCompatibleArrivalMethods(System.Collections.Generic.List<ArrivalMethod> methods)
	{
		DisposableList<ArrivalMethod> compatible = DisposableListGenerator.TryGetInstance<ArrivalMethod>();
		foreach (ArrivalMethod method in methods)
			if (method.Definition == this || Definitions.Contains(method.Definition))
				compatible.Add(method);
		return compatible;
	}
	public string FixedArrivalLocation;
	public bool IsCompatible(object arg0) => default;
	public int ItemID;
	public bool WorksWithFixedLocationArrivals;
}
