namespace JALTETOR;

/// <summary>
/// Why a floor's tiles changed.
/// </summary>
public enum ETileChangeReason
{
	CreatedOrDestroyed
}
