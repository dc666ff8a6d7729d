// Stand-in for Rewired's Player, not the real one: only the members this project calls.
namespace Rewired
{
	/// <summary>One player's view of the input actions. No input device is attached here, so no button is down and every axis rests at 0.</summary>
	public class Player
	{
		public int id { get; }

		public Player(int id)
		{
			this.id = id;
		}

		public bool GetButtonDown(int actionId) => false;

		public bool GetButtonDown(string actionName) => false;

		public bool GetButton(int actionId) => false;

		public float GetAxis(int actionId) => 0f;
	}
}
