namespace JALTETOR
{
	/// <summary>
	/// The validity checks other than the exclude-parent one, with the same bits as <see cref="Validities"/>.
	/// </summary>
	public enum ValiditiesNoExclude
	{
		Template = Validities.Template
	}
}
