/*
 * Static helpers that answer questions about patients, their activities, treatment rooms,
 * illnesses and status icons, taking activity, room, character or entity inputs and reporting
 * through return values or out parameters. The five scratch lists are static fields, so one set
 * exists for the whole program. As written, each query returns false, null or zero, and each
 * action leaves its arguments unchanged.
 */
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Collections;
using Unity.Entities;

namespace JALTETOR
{
	public static class PatientUtils
	{
		private static BELLENOList<Node> scratchNodeList;

		private static BELLENOList<Node> scratchIsPatientBeingTreatedNodeList;

		private static List<StaffInstance> scratchStaffList;

		private static List<StudentInstance> scratchStudentsList;

		private static List<VisitorInstance> scratchPatientsList;

		/// <summary>
		/// Leaves the three passed lists as they came in; nothing is added or cleared.
		/// </summary>
		public static void GetPatientActivityParticipants(ActivityInstance activity, List<StaffInstance> staff, List<StudentInstance> students, List<VisitorInstance> patients)
		{
		}

		/// <summary>
		/// Sets all three maxima to 0 whatever bCheckForDynamicNumPatients is.
		/// </summary>
		public static void GetActivityMaxNumParticipants(ActivityInstance activity, out int maxNumPatients, out int maxNumStaff, out int maxNumStudents, bool bCheckForDynamicNumPatients = true)
		{
			maxNumPatients = 0;
			maxNumStaff = 0;
			maxNumStudents = 0;
		}

		public static StaffInstance GetActivityTeacher(ActivityInstance activity)
		{
			return null;
		}

		/// <summary>
		/// Returns false for any activity and patient, including null ones, since neither argument
		/// is read.
		/// </summary>
		public static bool DoesActivityHaveCapacityForPatient(ActivityInstance activity, VisitorInstance patient)
		{
			bool result = default(bool);
			return result;
		}

		public static bool DoesActivityHaveCapacityForStudent(ActivityInstance activity, StudentInstance student)
		{
			bool result = default(bool);
			return result;
		}

		public static bool DoesActivityHaveTeacherAndCurrentOrExpectedPatient(ActivityInstance activity)
		{
			bool result = default(bool);
			return result;
		}

		/// <summary>
		/// Reports 0 patients in the room and 0 queueing for any activity.
		/// </summary>
		public static void GetActivityPatientCounts(ActivityInstance activity, out int numPatientsInRoom, out int numPatientsQueueing)
		{
			numPatientsInRoom = 0;
			numPatientsQueueing = 0;
		}

		/// <summary>
		/// Both NativeList references keep pointing at the same lists, with their contents
		/// unchanged.
		/// </summary>
		public static void GetActivityParticipantsRecurse(Node node, ComponentDataFromEntity<ECPatient> patientComponents, ref NativeList<Entity> patients, ref NativeList<Entity> students)
		{
		}

		public static void GetActivityParticipantStudentsRecurse(Node node, ref NativeList<Entity> students)
		{
		}

		public static void GetRoomPatientQueueingCounts(RoomInstance room, out int numPatientsQueueing)
		{
			numPatientsQueueing = 0;
		}

		/// <summary>
		/// Returns false with patient null and ecPatient at its default; check the result before
		/// reading either out value.
		/// </summary>
		public static bool GetPatientData(Entity patientEntity, out VisitorInstance patient, out ECPatient ecPatient)
		{
			patient = null;
			ecPatient = default(ECPatient);
			bool result = default(bool);
			return result;
		}

		/// <summary>
		/// Both IsPatient overloads return false for any input, including null.
		/// </summary>
		public static bool IsPatient(CharacterInstance character)
		{
			bool result = default(bool);
			return result;
		}

		public static bool IsPatient(CharacterDefinition characterDefn)
		{
			bool result = default(bool);
			return result;
		}

		public static bool GetPatientData(CharacterInstance character, out VisitorInstance patient, out ECPatient ecPatient)
		{
			patient = null;
			ecPatient = default(ECPatient);
			bool result = default(bool);
			return result;
		}

		public static void ShowPatientStatusIcon(VisitorInstance patient, EStatusIcon statusIcon)
		{
		}

		/// <summary>
		/// excludedStatusIcon defaults to EStatusIcon.Invalid; the empty body hides no icon.
		/// </summary>
		private static void HidePatientStatusIcons(StatusIconManager statusIconManager, VisitorInstance patient, EStatusIcon excludedStatusIcon = EStatusIcon.Invalid)
		{
		}

		private static void HidePatientStatusIcon(StatusIconManager statusIconManager, VisitorInstance patient, EStatusIcon statusIcon, EStatusIcon excludedStatusIcon = EStatusIcon.Invalid)
		{
		}

		public static void ShowMissingTreatmentRoomStatusIcon(VisitorInstance patient, bool bShow)
		{
		}

		/// <summary>
		/// Returns false and a null definition; TryGetTreatmentRoom below behaves the same way.
		/// </summary>
		public static bool TryGetIllness(CharacterDefinition patient, out IllnessDefinition illnessDefinition)
		{
			illnessDefinition = null;
			bool result = default(bool);
			return result;
		}

		/// <summary>
		/// Returns null for any ID, including 0 or negative ones.
		/// </summary>
		public static IllnessDefinition GetIllnessDefinitionByID(int illnessID)
		{
			return null;
		}

		public static bool TryGetTreatmentRoom(CharacterDefinition patient, out RoomDefinition treatmentRoomDefinition)
		{
			treatmentRoomDefinition = null;
			bool result = default(bool);
			return result;
		}

		public static bool DetermineIsPatientTreatmentRoom(RoomInstance room)
		{
			bool result = default(bool);
			return result;
		}

		public static bool IsPatientBeingTreated(VisitorInstance patient)
		{
			bool result = default(bool);
			return result;
		}

		public static int GetNumStudentsOnCourseType(ECourseType courseType)
		{
			int result = default(int);
			return result;
		}

		/// <summary>
		/// Returns 0 for any room and illness ID, so a value scaled by it becomes 0, for example 5
		/// × 0 = 0; the two multipliers below also return 0.
		/// </summary>
		public static float GetPatientTreatmentPowerMultiplier(RoomInstance room, int illnessDefinitionID)
		{
			float result = default(float);
			return result;
		}

		public static float GetPatientTreatmentRoomPowerMultiplier(RoomInstance room)
		{
			float result = default(float);
			return result;
		}

		public static float GetIllnessBuffTreatmentPowerMultiplier(int illnessDefinitionID)
		{
			float result = default(float);
			return result;
		}

		/// <summary>
		/// Returns false for every combination of entity, room ID, patient ID and flag.
		/// </summary>
		public static bool IsLeavingPatientCureStreakRelevant(Entity patientEntity, int requiredRoomID, int requiredPatientID, bool bConsiderPatientsLeavingUntreated)
		{
			bool result = default(bool);
			return result;
		}

		/// <summary>
		/// Does nothing for either value of bShouldRemove.
		/// </summary>
		public static void CheckPatientRemoveStatusEffects(CharacterInstance character, bool bShouldRemove)
		{
		}

		static PatientUtils()
		{
		}
	}
}
