/*
 * Abstract asset with an ID; every concrete subclass supplies Create, which returns an
 * ILevelFailState.
 */
using Il2CppDummyDll;
using BELLENO.Core.Serialisation;

namespace JALTETOR;

[Token(Token = "0x2000A2A")]
public abstract class LevelFailStateDefinition : ScriptableObjectWithID
{
	[Token(Token = "0x6002895")]
	public abstract ILevelFailState Create();
}
