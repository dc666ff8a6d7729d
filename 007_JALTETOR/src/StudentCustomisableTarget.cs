using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Marks a student character's model as one the customisation menu can edit.
	/// </summary>
	public class StudentCustomisableTarget : MonoBehaviour
	{
	}
}
