using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Marks a staff character's model as one the customisation menu can edit.
	/// </summary>
	public class StaffCustomisableTarget : MonoBehaviour
	{
	}
}
