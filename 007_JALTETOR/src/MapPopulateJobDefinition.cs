using System.Runtime.InteropServices;
using Unity.Entities;

namespace JALTETOR;

public class MapPopulateJobDefinition : StaffJobDefinition
{
	/// <summary>
	/// This always returns null, whatever the owner or saved id.
	/// </summary>
	public override StaffJobInstance Create(Entity owner, [Optional] int? savedID) => null;
}
