/*
 * Enumeration of course types, with Unspecified as the zero default.
 */
namespace JALTETOR;

public enum ECourseType
{
	Unspecified,
	MedicalDoctor,
	MedicalNurse
}
