/*
 * Dynamic buffer element holding one child item entity reference.
 */
using Unity.Entities;

namespace JALTETOR;

public struct EDBChildItem : IBufferElementData
{
	public Entity ChildItem;
}
