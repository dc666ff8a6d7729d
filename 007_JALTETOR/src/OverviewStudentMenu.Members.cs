using System.Collections.Generic;
using System.Linq;
using I2.Loc;

namespace JALTETOR
{
	/// <summary>
	/// The student records, clubs and texts the student overview reads.
	/// </summary>
	public partial class OverviewStudentMenu
	{
		public enum StudentDefinitionID
		{
			/// <summary>
			/// NullID is -1, below Player at 0, so it cannot collide with the player's id.
			/// </summary>
			NullID = -1,
			Player = 0
		}

		public enum StudentRoleDefinitionID
		{
			None,
			ClubMember,
			ClubChair,
			ClubVice
		}

		/// <summary>
		/// This enum has no named values. Ids are numbers cast to this type.
		/// </summary>
		public enum ClubDefinitionID
		{
		}

		public class StudentRoleData
		{
			public StudentRoleDefinitionID RoleDefinitionID;
			public ClubDefinition Guild;
		}

		public class Student
		{
			public StudentDefinitionID ID;
			public float HappinessLevel;
			public float EnergyLevel;
			public float HealthLevel;
			public float HungerLevel;
			public float ThirstLevel;
			public float ToiletLevel;
			public float HygieneLevel;
			public float AttractivenessLevel;
			public float TemperatureLevel;
			public float PrestigeLevel;
			public float ValueLevel;
			public float FunLevel;
			public float AccommodationLevel;
			public float ClubsLevel;
			public float RelationshipsLevel;
			public float PersonalGoalsLevel;
			public StudentRoleData RoleData = new StudentRoleData();

			public StudentRoleData GetRoleData() => RoleData;
		}

		/// <summary>
		/// The students enrolled now, by id, and those who left, by reason.
		/// </summary>
		public class StudentRegister
		{
			public readonly Dictionary<StudentDefinitionID, Student> Active = new Dictionary<StudentDefinitionID, Student>();
			public readonly Dictionary<EStudentDischargeReason, List<Student>> Discharged = new Dictionary<EStudentDischargeReason, List<Student>>();

			/// <summary>
			/// This builds a new list on each call, so changing the list leaves the register
			/// unchanged.
			/// </summary>
			public List<Student> GetCurrentEntities() => Active.Values.ToList();

			public List<Student> GetDischargedEntities(EStudentDischargeReason reason) =>
				Discharged.TryGetValue(reason, out var list) ? list : new List<Student>();

			public StudentDefinitionID[] GetAllEntityDefinitionIDs() => Active.Keys.ToArray();

			/// <summary>
			/// This gives null for an id that is not enrolled.
			/// </summary>
			public Student GetActiveEntityByID(StudentDefinitionID id) => Active.TryGetValue(id, out var student) ? student : null;
		}

		public class StudentManagementManager
		{
			public static StudentManagementManager Instance { get; } = new StudentManagementManager();

			public readonly StudentRegister Students = new StudentRegister();
			/// <summary>
			/// Students and inhabitants are kept in two separate registers.
			/// </summary>
			public readonly StudentRegister Inhabitants = new StudentRegister();

			public StudentRegister GetStudentRegister() => Students;

			public StudentRegister GetRegisterOfINHabitants() => Inhabitants;
		}

		public class StudentRoleManager
		{
			public static StudentRoleManager Instance { get; } = new StudentRoleManager();

			/// <summary>
			/// None is the only role that is not a club role.
			/// </summary>
			public bool IsClubRole(StudentRoleDefinitionID role) =>
				role == StudentRoleDefinitionID.ClubMember || role == StudentRoleDefinitionID.ClubChair || role == StudentRoleDefinitionID.ClubVice;
		}

		public static class ClubMemberData
		{
			public struct ClubMember
			{
				public StudentDefinitionID memberStudentID;
			}
		}

		/// <summary>
		/// The members of each club.
		/// </summary>
		public class ClubMemberDataManager
		{
			public readonly Dictionary<ClubDefinitionID, List<ClubMemberData.ClubMember>> Members = new Dictionary<ClubDefinitionID, List<ClubMemberData.ClubMember>>();

			public ClubDefinitionID[] GetAllClubDefinitionIDs() => Members.Keys.ToArray();
		}

		public class ClubDataManager
		{
			public static ClubDataManager Instance { get; } = new ClubDataManager();

			public readonly ClubMemberDataManager ClubMemberDataManager = new ClubMemberDataManager();

			public readonly Dictionary<ClubDefinitionID, ClubDefinition> Definitions = new Dictionary<ClubDefinitionID, ClubDefinition>();

			public ClubDefinition GetClubDefinitionByID(ClubDefinitionID id) => Definitions.TryGetValue(id, out var definition) ? definition : null;

			/// <summary>
			/// A linear search over all definitions. An unknown definition gives the default id, 0.
			/// If the same definition appears more than once, the first in enumeration order wins.
			/// </summary>
			public ClubDefinitionID GetID(ClubDefinition definition) => Definitions.FirstOrDefault(x => x.Value == definition).Key;
		}

		/// <summary>
		/// One club: its definition, id and members.
		/// </summary>
		public class ClubData
		{
			private readonly ClubDefinition _definition;

			public ClubData(ClubDefinition definition)
			{
				_definition = definition;
			}

			public ClubDefinition GetClubDefinition() => _definition;

			public ClubDefinitionID GetClubID() => ClubDataManager.Instance.GetID(_definition);

			public ClubMemberData.ClubMember[] GetClubMembers() =>
				ClubDataManager.Instance.ClubMemberDataManager.Members.TryGetValue(GetClubID(), out var members) ? members.ToArray() : new ClubMemberData.ClubMember[0];
		}

		/// <summary>
		/// Texts by key, and the names of students and clubs.
		/// </summary>
		public class AGLocalizationManager
		{
			public static AGLocalizationManager Instance { get; } = new AGLocalizationManager();

			public readonly Dictionary<StudentDefinitionID, string> StudentNames = new Dictionary<StudentDefinitionID, string>();

			public string GetText(string key) => key.Translate();

			/// <summary>
			/// With no stored name, the id's enum text is used, so -1 gives "NullID".
			/// </summary>
			public string GetNameByDefinitionID(StudentDefinitionID id) => StudentNames.TryGetValue(id, out var name) ? name : id.ToString();

			/// <summary>
			/// With no registered definition, the id as text is returned instead.
			/// </summary>
			public string GetClubDefinitionNameByID(ClubDefinitionID id) => ClubDataManager.Instance.GetClubDefinitionByID(id)?.name ?? id.ToString();

			/// <summary>
			/// The key is the prefix plus the id as a number, so id 3 gives "Club_Description_3".
			/// </summary>
			public string GetClubDescriptionByID(ClubDefinitionID id) => GetText("Club_Description_" + (int)id);
		}
	}
}
