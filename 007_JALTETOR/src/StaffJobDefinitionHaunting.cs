using System.Runtime.InteropServices;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The staff job of a haunted room (HauntedRoomDefinition.Job).
/// </summary>
public class StaffJobDefinitionHaunting : StaffJobDefinition
{
	public override StaffJobInstance Create(Entity owner, [Optional] int? savedID)
	{
		return null;
	}
}
