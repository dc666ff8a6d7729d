namespace JALTETOR
{
	/// <summary>
	/// The symptom an idle status icon shows, with the key of its icon.
	/// </summary>
	public class _IconIdleState
	{
		public string IconPath;

		public Symptom Symptom;
	}
}
