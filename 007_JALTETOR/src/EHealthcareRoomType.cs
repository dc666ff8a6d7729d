namespace JALTETOR;

/// <summary>
/// The kind of a healthcare room.
/// </summary>
public enum EHealthcareRoomType
{
	Clinic,
	ExamRoom,
	Storage
}
