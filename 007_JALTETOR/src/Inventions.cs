using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR;

public class Inventions
{
	public static Inventions Instance { get; } = new Inventions();

	/// <summary>
	/// One shared queue. The field is readonly, but callers may change its contents.
	/// </summary>
	public readonly List<Entity> FoodQueue = new List<Entity>();
}
