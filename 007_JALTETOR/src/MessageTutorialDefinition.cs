/*
 * Serializable popup definition whose settings pick the content of a tutorial popup. Each Show
 * flag pairs with the data it uses: Course and ExtraCourses for course info, Room for room info,
 * RequirementRoom1 and RequirementRoom2 for requirements, and NumResultsToShow for student
 * results. Separate flags cover student intake and janitor, teacher and assistant tasks, and a
 * localised supplemental text adds more wording.
 */
using System;
using Il2CppDummyDll;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Token(Token = "0x2001189")]
[Serializable]
public class MessageTutorialDefinition : MessagePopupDefinition
{
	[FieldOffset(Offset = "0x70")]
	[Token(Token = "0x4004ACE")]
	public bool ShowCourseInfo;

	[FieldOffset(Offset = "0x78")]
	[Token(Token = "0x4004ACF")]
	public CourseDefinition Course;

	/// <summary>
	/// Array of extra courses beside Course; it may be empty when one course is enough.
	/// </summary>
	[Token(Token = "0x4004AD0")]
	[FieldOffset(Offset = "0x80")]
	public CourseDefinition[] ExtraCourses;

	[FieldOffset(Offset = "0x88")]
	[Token(Token = "0x4004AD1")]
	public bool ShowStudentIntake;

	[FieldOffset(Offset = "0x89")]
	[Token(Token = "0x4004AD2")]
	public bool ShowRoomInfo;

	[FieldOffset(Offset = "0x90")]
	[Token(Token = "0x4004AD3")]
	public RoomDefinition Room;

	[FieldOffset(Offset = "0x98")]
	[Token(Token = "0x4004AD4")]
	public bool ShowRequirementsInfo;

	/// <summary>
	/// Exactly two requirement room slots exist; a third room would need a new field.
	/// </summary>
	[FieldOffset(Offset = "0xA0")]
	[Token(Token = "0x4004AD5")]
	public RoomDefinition RequirementRoom1;

	[Token(Token = "0x4004AD6")]
	[FieldOffset(Offset = "0xA8")]
	public RoomDefinition RequirementRoom2;

	[FieldOffset(Offset = "0xB0")]
	[Token(Token = "0x4004AD7")]
	public bool ShowStudentResults;

	/// <summary>
	/// Count of results, read together with ShowStudentResults.
	/// </summary>
	[FieldOffset(Offset = "0xB4")]
	[Token(Token = "0x4004AD8")]
	public int NumResultsToShow;

	[Token(Token = "0x4004AD9")]
	[FieldOffset(Offset = "0xB8")]
	public bool ShowJanitorTasks;

	[FieldOffset(Offset = "0xB9")]
	[Token(Token = "0x4004ADA")]
	public bool ShowTeacherTasks;

	[FieldOffset(Offset = "0xBA")]
	[Token(Token = "0x4004ADB")]
	public bool ShowAssistantTasks;

	/// <summary>
	/// The SupplementalDescripion spelling is part of the serialized field name, so renaming it
	/// would lose values stored in existing assets.
	/// </summary>
	[Token(Token = "0x4004ADC")]
	[FieldOffset(Offset = "0xC0")]
	public LocalisedString SupplementalDescripion;

	[Token(Token = "0x600505E")]
	[Address(RVA = "0x114A3A0", Offset = "0x1148DA0", VA = "0x18114A3A0")]
	public MessageTutorialDefinition()
	{
	}
}
