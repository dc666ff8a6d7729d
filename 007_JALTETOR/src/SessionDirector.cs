namespace JALTETOR;

/// <summary>
/// Directs the running play session; campus-event tasks queue their events only while one exists
/// and allows event updates. The session that starts sets itself as Instance.
/// </summary>
public class SessionDirector
{
	public static SessionDirector Instance { get; set; }

	public bool allowEventUpdates = true;
}
