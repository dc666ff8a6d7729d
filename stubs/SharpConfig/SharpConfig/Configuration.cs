// Stand-in for SharpConfig's Configuration, not the real one: only the members this project calls.
namespace SharpConfig
{
	/// <summary>A parsed configuration file. The project only holds one; it reads nothing from it.</summary>
	public class Configuration
	{
	}
}
