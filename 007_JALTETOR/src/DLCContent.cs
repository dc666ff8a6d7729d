using BELLENO.Core;

namespace JALTETOR;

/// <summary>
/// A piece of add-on content, named as the menus name it. It counts as purchased only when the
/// platform reports its add-on purchased; content with no add-on behind it is not.
/// </summary>
public class DLCContent
{
	public string Name { get; }

	public IDLCConfig Config { get; }

	public DLCContent(string name, IDLCConfig config)
	{
		Name = name;
		Config = config;
	}

	public bool IsPurchased() => Config != null && DLCManager.Instance != null && DLCManager.Instance.IsDLCPurchased(Config);
}
