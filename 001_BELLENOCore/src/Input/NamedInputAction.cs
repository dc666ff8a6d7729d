namespace BELLENO.Core.Input
{
	/// <summary>
	/// An input the menus read by name, with its state this frame.
	/// </summary>
	public class NamedInputAction
	{
		public readonly string Name;

		public NamedInputAction(string name)
		{
			Name = name;
		}

		public bool WasPressedThisFrame { get; set; }

		public bool IsPressed { get; set; }

		public float Value { get; set; }

		/// <summary>
		/// True while the modifier of that name is held; nothing holds one unless the host binds it.
		/// </summary>
		public static bool ModifierHeld(string modifierName) => false;
	}
}
