using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Marks a character that is to be disposed of rather than arrive.
	/// </summary>
	public struct CharacterDisposableTag : IComponentData
	{
	}
}
