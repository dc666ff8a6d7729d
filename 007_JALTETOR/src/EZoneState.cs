using System;

namespace JALTETOR;

/// <summary>
/// Values combine bitwise, and None (zero) means no state is set.
/// </summary>
[Flags]
public enum EZoneState
{
	None = 0,
	IsMain = 1
}
