namespace JALTETOR
{
	/// <summary>
	/// The game's input processor: the action sets that the menus read each frame.
	/// </summary>
	public class GameInputProcessor
	{
		/// <summary>
		/// The state of one action this frame.
		/// </summary>
		public class ActionState
		{
			public bool WasPressed;
			public bool IsRepeated;
			public float Delta;
		}

		/// <summary>
		/// The actions of the course menu.
		/// </summary>
		public class CourseMenuActionSet
		{
			public readonly ActionState TabLeftAction = new ActionState();
			public readonly ActionState TabRightAction = new ActionState();
			public readonly ActionState CloseInspectorAction = new ActionState();
			public readonly ActionState ScrollUpAction = new ActionState();
			public readonly ActionState ScrollDownAction = new ActionState();

			/// <summary>
			/// Whether the last input came from keyboard and mouse rather than a controller.
			/// </summary>
			public bool UsingKeyboardAndMouse = true;

			public bool IsKeyboardAndMouse() => UsingKeyboardAndMouse;
		}

		public class ActionSets
		{
			public readonly CourseMenuActionSet CourseMenu = new CourseMenuActionSet();
		}

		public ActionSets InputActions { get; } = new ActionSets();
	}
}
