using Unity.Entities;

namespace JALTETOR;

public class Campuses
{
	public static Campuses Instance { get; } = new Campuses();

	public bool IsStaffWithoutCampusModTutorialStaff { get; set; }

	public Entity MainZone;

	/// <summary>
	/// Always false; MainZone is not consulted.
	/// </summary>
	public bool IsStaffOnMainZone(Entity staff) => false;
}
