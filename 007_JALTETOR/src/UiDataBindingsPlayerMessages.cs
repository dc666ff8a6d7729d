namespace JALTETOR
{
	/// <summary>
	/// Values that the player's messages show: the cost of the changes not yet saved.
	/// </summary>
	public class UiDataBindingsPlayerMessages
	{
		private static UiDataBindingsPlayerMessages _instance;

		public static UiDataBindingsPlayerMessages Instance => _instance ??= new UiDataBindingsPlayerMessages();

		public int UnsavedChangesCost { get; set; }
	}
}
