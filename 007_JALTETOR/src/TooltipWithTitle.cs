namespace JALTETOR
{
	public class TooltipWithTitle : TooltipAnimated
	{
	}
}
