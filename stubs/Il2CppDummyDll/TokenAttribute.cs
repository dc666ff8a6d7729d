// Stand-in for the Il2CppDummyDll attribute set of a dump tool, not the real one: only the members this project calls.
using System;

namespace Il2CppDummyDll
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
	public class TokenAttribute : Attribute
	{
		public string Token;
	}
}
