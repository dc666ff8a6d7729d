/*
 * Numbers each sandbox setting explicitly, from 0 for the user-defined name to 25 for landscaping,
 * so the stored values stay fixed even if the members are reordered.
 */
using BELLENO.Core.Serialisation;

namespace JALTETOR;

public enum SandboxOptions
{
	UserDefinedName = 0,
	LevelID = 1,
	Cash = 2,
	Kudosh = 3,
	IncomeMultiplier = 4,
	MonthlyAllowance = 5,
	Courses = 6,
	StaffHiring = 7,
	Temperature = 8,
	Rooms = 9,
	Items = 10,
	Upgrades = 11,
	PlotsOwned = 12,
	Objectives = 13,
	OptionalObjectives = 14,
	StudentCrazes = 15,
	VIPVisits = 16,
	Disasters = 17,
	InitialUniversityRating = 18,
	InitialUniversityLevel = 19,
	CoursePoints = 20,
	Invaders = 21,
	StaffOnTour = 22,
	RoomCustomisation = 23,
	StaffCustomisation = 24,
	Landscaping = 25,
	/// <summary>
	/// Its value of 26 equals the number of members declared above it.
	/// </summary>
	NumOptions = 26,
}
