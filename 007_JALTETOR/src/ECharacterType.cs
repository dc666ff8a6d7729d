/*
 * Enumeration of four character groups, with Everyone as the zero default.
 */
namespace JALTETOR;

public enum ECharacterType
{
	Everyone,
	Staff,
	Students,
	Visitor
}
