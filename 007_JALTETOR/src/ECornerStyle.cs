/*
 * Two-value enumeration in which Chamfer is the zero default.
 */
namespace JALTETOR;

public enum ECornerStyle
{
	Chamfer,
	Stretch
}
