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
	public bool FallbackMethod;
	public string FixedArrivalLocation;
	public bool IsCompatible(object arg0) => default;
	public int ItemID;
	public bool WorksWithFixedLocationArrivals;
}
