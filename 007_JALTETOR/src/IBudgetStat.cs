/*
 * Contract for a budget statistic whose current float value Get returns.
 */
namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000CF3")]
public interface IBudgetStat
{
	// Methods
	[Il2CppDummyDll.TokenAttribute(Token = "0x6003B06")]
	float Get();
}
