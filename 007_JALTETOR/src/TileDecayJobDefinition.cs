using System.Runtime.InteropServices;
using Unity.Entities;

namespace JALTETOR;

public class TileDecayJobDefinition : StaffJobDefinition
{
	public override StaffJobInstance Create(Entity owner, [Optional] int? savedID) => null;
}
