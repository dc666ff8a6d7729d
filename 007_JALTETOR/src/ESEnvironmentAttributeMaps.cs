using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Owns the environment attribute maps for the entity systems; the maps are made on first use and
/// destroyed with the system.
/// </summary>
public partial class ESEnvironmentAttributeMaps : SystemBase
{
	private EnvironmentAttributeMaps _maps;

	public EnvironmentAttributeMaps GetOrCreateAttributeMap() => _maps ??= new EnvironmentAttributeMaps();

	protected override void OnDestroy()
	{
		_maps?.Destroy();
		_maps = null;
		base.OnDestroy();
	}

	protected override void OnUpdate()
	{
	}
}
