namespace JALTETOR
{
	public partial class VisitorInstance
	{
		/// <summary> What the visitor is doing now; null while it does nothing. </summary>
		public VisitorActivity activity;

		public UnityEngine.Vector3 BottomCenterPosition { get; set; }

		public UnityEngine.Vector3 BottomDirection { get; set; } = UnityEngine.Vector3.down;

		public bool IsInside { get; set; }

		public string GetTitle(bool shortTitle)
		{
			return Definition != null && Definition.Title != null ? Definition.Title.GetLocalisedString() : string.Empty;
		}

		/// <summary> The current activity when it is a T, else null. </summary>
		public T GetBehaviorOrFallback<T>() where T : class
		{
			return activity as T;
		}
	}
}
