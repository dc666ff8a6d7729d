namespace JALTETOR;

/// <summary>
/// The teams whose entities the ECS manager maps.
/// </summary>
public enum TeamId
{
}
