namespace JALTETOR
{
	/// <summary> The parameters a sound emitter takes. </summary>
	public enum ParameterId
	{
		FireDamageRadius,
	}
}
