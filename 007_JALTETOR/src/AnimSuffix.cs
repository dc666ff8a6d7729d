/*
 * Enumerates five suffix kinds, from Default at 0 up to Alt at 4.
 */
namespace JALTETOR;

public enum AnimSuffix
{
	Default,
	Into,
	Out,
	Single,
	Alt
}
