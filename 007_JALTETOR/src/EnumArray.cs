using System;

namespace JALTETOR;

/// <summary>
/// An array with one slot for each value of the enum TEnum, indexed by that value.
/// </summary>
public class EnumArray<TEnum, TValue> where TEnum : struct, Enum
{
	private readonly TValue[] _values = new TValue[Enum.GetValues(typeof(TEnum)).Length];

	public int Length => _values.Length;

	public TValue this[TEnum key]
	{
		get => _values[Convert.ToInt32(key)];
		set => _values[Convert.ToInt32(key)] = value;
	}
}
