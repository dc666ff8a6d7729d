using TMPro;
using UnityEngine;

namespace JALTETOR
{
	public partial class StatusIconStudentJoinClub
	{
		/// <summary>
		/// Assigned in the Unity inspector. The null initialiser only quiets the unassigned-field
		/// warning.
		/// </summary>
		[SerializeField] private TMP_Text _text = null;
	}
}
