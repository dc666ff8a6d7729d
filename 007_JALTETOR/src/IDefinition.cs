namespace JALTETOR
{
	/// <summary>
	/// A definition asset, by its ID.
	/// </summary>
	public interface IDefinition
	{
		int ID { get; }

		/// <summary>
		/// The definition as a T, or null when it is not one.
		/// </summary>
		T TryCast<T>() where T : class => this as T;
	}
}
