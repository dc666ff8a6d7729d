using System;

namespace JALTETOR
{
	/// <summary> The stats a provider gives. </summary>
	[Flags]
	public enum CPStatValue
	{
		None = 0,
		FireDamage = 1 << 0,
	}
}
