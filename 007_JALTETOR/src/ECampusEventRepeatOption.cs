/*
 * Enumeration of five repeat options, valued zero to four in declaration order.
 */
namespace JALTETOR;

public enum ECampusEventRepeatOption
{
	Once,
	Yearly,
	Always,
	Never,
	Deferred
}
