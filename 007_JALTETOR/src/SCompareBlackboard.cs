/*
 * Serializable comparison setting: a variable type, an operation, and one blittable operand each
 * for int, float and bool.
 */
using BELLENO.Core.GOOSE;
using Unity.Collections.LowLevel.Unsafe;
using UnityEngine;

namespace JALTETOR
{
	[System.Serializable]
	public struct SCompareBlackboard
	{
		public VarType Type;
		public VarOperation Operation;
		public IntBlittable ToInt;
		public FloatBlittable ToFloat;
		public BoolBlittable ToBool;
	}
}
