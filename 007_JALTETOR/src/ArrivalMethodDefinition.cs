using BELLENO.Core.Serialisation;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Asset that makes the runtime arrival method for a given entity.
/// </summary>
public abstract class ArrivalMethodDefinition : ScriptableObjectWithID
{
	public abstract ArrivalMethod Create(Entity entity);
}
