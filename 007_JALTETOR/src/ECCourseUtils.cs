/*
 * A single extension method that reports whether an ECCourse is complete.
 */
using Il2CppDummyDll;
using Unity.Mathematics;

namespace JALTETOR
{
    [Token(Token = "0x2000D89")]
    public static class ECCourseUtils
	{
		[Token(Token = "0x60040B5")]
		[Address(RVA = "0x7D5260", Offset = "0x7D3C60", VA = "0x1807D5260")]
		public static bool IsComplete(this ECCourse course)
		{
			return default;
		}
	}
}
