/*
 * Two-value enumeration in which Keep is the zero default.
 */
namespace JALTETOR;

public enum ECollidableKeepFlag
{
	Keep,
	Disable
}
