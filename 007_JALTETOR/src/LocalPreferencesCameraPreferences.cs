namespace JALTETOR
{
	public partial class LocalPreferences
	{
		/// <summary>
		/// The camera mode and follow behaviour the player chose.
		/// </summary>
		public class CameraPreferences
		{
			public CameraType CameraType = CameraType.ThirdPerson;

			public CameraBehaviour Behaviour = CameraBehaviour.Free;
		}

		/// <summary>
		/// One accessibility option; its value is read as the enum the option is about.
		/// </summary>
		public class AccessibilitySetting
		{
			public object Value;

			public T GetValue<T>() => Value is T value ? value : default;
		}

		/// <summary>
		/// The accessibility options (the camera's overview map).
		/// </summary>
		public class AccessibilityPreferences
		{
			public AccessibilitySetting CameraSetting { get; } = new AccessibilitySetting();
		}

		public CameraPreferences CameraControl { get; } = new CameraPreferences();

		public AccessibilityPreferences AccessibilityControl { get; } = new AccessibilityPreferences();

		public CameraBehaviour GetCurrentCameraBehaviourPreference() => CameraControl.Behaviour;
	}
}
