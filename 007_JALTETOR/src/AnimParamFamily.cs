/*
 * Groups a base animator parameter with its tier and a separate interrupt parameter.
 */
namespace JALTETOR;

public class AnimParamFamily
{
	public AnimParam Base;

	public AnimTier Tier;

	public AnimParam Interrupt;
}
