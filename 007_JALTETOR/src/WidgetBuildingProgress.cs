/*
 * Reuses the icon rate bar unchanged under its own type.
 */
namespace JALTETOR
{
	public class WidgetBuildingProgress : WidgetBarWithIconRate
	{
	}
}
