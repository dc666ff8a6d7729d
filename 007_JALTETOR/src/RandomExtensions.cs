using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Random picks from collections, reached through UnityEngine.Random.
/// </summary>
public static class RandomExtensions
{
	/// <summary>
	/// A draw in [min, max) fixed by the seed values alone (a position, three names and a number):
	/// the same values always give the same result, whatever state the generator is in.
	/// </summary>
	public static int Nextss(this Unity.Mathematics.Random random, int min, int max, Unity.Mathematics.float3 seed, BELLENO.Core.GOOSE.StaticString name, BELLENO.Core.GOOSE.StaticString type, BELLENO.Core.GOOSE.StaticString path, int number)
	{
		uint hash = 17u;
		unchecked
		{
			hash = hash * 31u + (uint)System.BitConverter.SingleToInt32Bits(seed.x);
			hash = hash * 31u + (uint)System.BitConverter.SingleToInt32Bits(seed.y);
			hash = hash * 31u + (uint)System.BitConverter.SingleToInt32Bits(seed.z);
			hash = hash * 31u + (uint)name.RuntimeHash;
			hash = hash * 31u + (uint)type.RuntimeHash;
			hash = hash * 31u + (uint)path.RuntimeHash;
			hash = hash * 31u + (uint)number;
		}
		Unity.Mathematics.Random seeded = new Unity.Mathematics.Random(hash == 0u ? 1u : hash);
		return seeded.NextInt(min, max);
	}

	extension(UnityEngine.Random)
	{
		/// <summary> A random element of the list; the default value when it is empty. </summary>
		public static T ElementOrDefault<T>(IList<T> list)
		{
			return list == null || list.Count == 0 ? default : list[UnityEngine.Random.Range(0, list.Count)];
		}
	}
}
