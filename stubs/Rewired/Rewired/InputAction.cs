// Stand-in for Rewired's InputAction, not the real one: only the members this project calls.
namespace Rewired
{
	/// <summary>One named action of the input map, known to the input code by its id.</summary>
	public class InputAction
	{
		public int id { get; }
		public string name { get; }

		public InputAction(int id, string name)
		{
			this.id = id;
			this.name = name;
		}
	}
}
