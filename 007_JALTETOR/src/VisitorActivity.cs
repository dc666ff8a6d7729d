namespace JALTETOR
{
	/// <summary>
	/// A visitor's current activity and the data of the place it happens in.
	/// </summary>
	public class VisitorActivity
	{
		public object ActivityData;

		public T GetActivityOrNull<T>() where T : class
		{
			return ActivityData as T;
		}
	}
}
