using System;
using System.Collections.Generic;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
	public partial class OverviewMenu_QualificationInspector
	{
		/// <summary>
		/// Each title colour is white unless it is set in the inspector.
		/// </summary>
		[SerializeField]
		private Color _qualificationTitleTeachersColor = Color.white;
		[SerializeField]
		private Color _qualificationTitleAssistantsColor = Color.white;
		[SerializeField]
		private Color _qualificationTitleJanitorsColor = Color.white;
		[SerializeField]
		private Color _qualificationTitleMiscColor = Color.white;

		public Color QualificationTitleTeachersColor => _qualificationTitleTeachersColor;
		public Color QualificationTitleAssistantsColor => _qualificationTitleAssistantsColor;
		public Color QualificationTitleJanitorsColor => _qualificationTitleJanitorsColor;
		public Color QualificationTitleMiscColor => _qualificationTitleMiscColor;

		/// <summary>
		/// The staff shown on the next Open.
		/// </summary>
		public List<StaffInstance> StaffMembers { get; set; }

		public event Action<OverviewMenu_QualificationInspector> OnClose;

		public void Open(QualificationDefinition qualificationDefinition)
		{
			// A null StaffMembers is passed on as an empty list. The enclosing MenuBase is looked
			// up again on every Open.
			Set(GetComponentInParent<MenuBase>(), qualificationDefinition, StaffMembers ?? new List<StaffInstance>());
			Show();
		}

		public void Close()
		{
			Hide();
			// OnClose is raised after Hide, and passes this inspector to its handlers.
			OnClose?.Invoke(this);
		}
	}
}
