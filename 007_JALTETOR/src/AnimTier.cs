/*
 * Animation tiers, where Base is 0, Override is 1, and None is -1 for no tier.
 */
namespace JALTETOR;

public enum AnimTier
{
	None = -1,
	Base,
	Override
}
