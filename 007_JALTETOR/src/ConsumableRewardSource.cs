/*
 * Reward sources; the single member has value 0 and is the default.
 */
namespace JALTETOR
{
    public enum ConsumableRewardSource
    {
        GalmeVo = 0, 
    }
}
