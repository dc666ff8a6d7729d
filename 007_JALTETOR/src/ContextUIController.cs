namespace JALTETOR
{
	/// <summary>
	/// The in-world context UI: reports whether the pointer is over one of its elements.
	/// </summary>
	public class ContextUIController
	{
		public bool IsElementHovered { get; set; }
	}
}
