using System;
using UnityEngine;
using UnityEngine.UI;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Core.Localisation;
using BELLENO.Core.Addressables;
using BELLENO.Core.Input;

namespace JALTETOR
{
	/// <summary>
	/// One row in the qualification inspector list, showing a staff member's photo, staff type
	/// icon, name and progress towards one qualification.
	/// </summary>
	public class OverviewMenu_QualificationInspector_StaffRow : ScrollViewItem
	{
		[SerializeField]
		private StaffPhotoUI _photoUI;

		[SerializeField]
		private Image _staffTypeIcon;

		[SerializeField]
		private TMPro.TMP_Text _nameLabel;

		[SerializeField]
		private WidgetQualificationUI _qualificationWidget;

		[SerializeField]
		private UINavigationFocus _navigationFocus;

		private Data _currentData;
		private SpriteAsyncOperationHandle _staffTypeIconOperationHandle;

		public override UINavigationFocus NavigationFocus => _navigationFocus;

		/// <summary>
		/// Row payload from the scroll view. Index comes from ScrollViewItem.IData and gives the
		/// row's position in the list.
		/// </summary>
		public class Data : ScrollViewItem.IData
		{
			public int Index { get; set; }
			public QualificationDefinition Qualification;
			public StaffInstance Staff;
			public float XP;
			/// <summary>
			/// The staff member's level in the qualification, and whether they head a grade or
			/// department; the rows are sorted on both.
			/// </summary>
			public int QualificationLevel;
			public bool IsHead;
		}
	}
}
