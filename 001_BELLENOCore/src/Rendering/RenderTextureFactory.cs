/*
 * Declares a static class with no members in this namespace.
 */
namespace BELLENO.Core.Rendering
{
	public static class RenderTextureFactory
	{
	}
}
