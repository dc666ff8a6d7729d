using BELLENO.Core.Grid;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000A25")]
public interface IAttributeMap
{
	// Properties
	[Il2CppDummyDll.TokenAttribute(Token = "0x1700057C")]
	int Width
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x600285C")]
		get;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x1700057D")]
	int Height
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x600285D")]
		get;
	}

	/// <summary>
	/// Width by Height values, taken as starting at RootOffset.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x1700057E")]
	float[] Values
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x600285E")]
		get;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x1700057F")]
	global::BELLENO.Core.Grid.GridCoord RootOffset
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x600285F")]
		get;
	}

}
