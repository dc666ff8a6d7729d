using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The GUID by which a networked entity is known, as text.
/// </summary>
public struct EntityGUID : IComponentData
{
	public string Value;
}
