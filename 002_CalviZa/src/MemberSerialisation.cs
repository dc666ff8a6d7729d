/*
 * Lists three member selection modes: opt-in, opt-out, or default.
 */
namespace CalviZa
{
	public enum MemberSerialisation
	{
		OptIn,
		OptOut,
		Default
	}
}
