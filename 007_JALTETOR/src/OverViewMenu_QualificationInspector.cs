/*
 * Shows the details of one qualification along with a scrollable list of the staff who hold it,
 * and acts as the data provider for its own ScrollViewContent. Set stores the parent menu, loads
 * the icon, writes the texts and rebuilds the sorted row data. The scroll view then reads that
 * list through the provider methods, so Set must run before the list is populated. UpdateInput
 * relies on the parent menu passed to Set to bind the back hotkey that closes the panel.
 */
using System.Collections.Generic;
using BELLENO.Core.Addressables;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.Debug;
using Text = TMPro.TMP_Text;

namespace JALTETOR
{
	public partial class OverviewMenu_QualificationInspector : MonoBehaviour, IScrollViewContentDataProvider
	{
		private static readonly int ParamClose = Animator.StringToHash("Close");

		[SerializeField]
		private Image _icon;
		[SerializeField]
		private TMPro.TMP_Text _textName;
		[SerializeField]
		private TMPro.TMP_Text _textDescription;
		[SerializeField]
		private TMPro.TMP_Text _textFlavorText;
		[SerializeField]
		private Animator _animator;
		[SerializeField]
		private UIButton _backButton;
		[SerializeField]
		private ScrollViewContent _scrollViewContent;
		[SerializeField]
		private OverviewMenu_QualificationInspector_StaffRow _staffPrefab;

		private MenuBase _parentMenu;
		private List<OverviewMenu_QualificationInspector_StaffRow.Data> _data;
		private SpriteAsyncOperationHandle _iconOperationHandle;

		/// <summary>
		/// The texts the inspector shows.
		/// </summary>
		[System.Serializable]
		public class ViewData
		{
			public LocalisedString Close;
		}

		[SerializeField]
		private ViewData _ViewData;

		public UINavigationFocus InitialFocus => _backButton;

		private void Awake()
		{
			// Registering here makes the scroll view ask this component for the item count, the
			// row prefab and the data for each index.
			_scrollViewContent.DataProvider = this;
		}

		public void Set(
			MenuBase parentMenu,
			QualificationDefinition qualificationDefinition,
			List<StaffInstance> staffList)
		{
			_parentMenu = parentMenu;

			_iconOperationHandle = _icon.LoadSpriteAsync(qualificationDefinition.Icon, _iconOperationHandle);

		    _textName.text = qualificationDefinition.DisplayName.ToString();
		    _textDescription.text = qualificationDefinition.DescriptionLong.ToString();
		    _textFlavorText.text = qualificationDefinition.ShortDescriptionDisplay.ToString();

		    _data = new List<OverviewMenu_QualificationInspector_StaffRow.Data>();
		    for (int i = 0; i < staffList.Count; i++)
		    {
		        // Null entries are skipped, so the row count can be smaller than staffList.Count.
		        if (staffList[i] == null)
		        {
		            continue;
		        }

				_data.Add(new OverviewMenu_QualificationInspector_StaffRow.Data
				{
					Staff = staffList[i],
					QualificationLevel = staffList[i].Qualifications.GetLevel(qualificationDefinition.ID),
					IsHead = staffList[i].StaffType == EStaffType.HeadOfGrade || staffList[i].StaffType == EStaffType.HeadOfDepartment
				});
		    }

			// Rows are ordered heads of grade or department first, then by higher qualification
			// level, then by first name ascending. For example, a head at level 1 sorts above a
			// non-head at level 5.
			_data.Sort((a, b) =>
			{
				if (a.IsHead != b.IsHead)
				{
					return a.IsHead ? -1 : 1;
				}

				if (a.QualificationLevel != b.QualificationLevel)
				{
					return a.QualificationLevel > b.QualificationLevel ? -1 : 1;
				}

				return a.Staff.FirstName.CompareTo(b.Staff.FirstName);
			});
        }

		public void Show()
		{
			// Visibility is read from the animator object's active state rather than a separate
			// flag. Show therefore does nothing while that object stays active, including after
			// Hide has fired the Close trigger.
			if (_animator.gameObject.activeSelf)
			{
				return;
			}

			_animator.gameObject.SetActive(true);
		}

		public void Hide()
		{
			if (!_animator.gameObject.activeSelf)
			{
				return;
			}

			_animator.SetTrigger(ParamClose);
		}

		public void UpdateInput()
		{
			// Without a parent menu from Set there is nothing to check hotkeys against, so the
			// call logs an error and returns.
			if (!(_parentMenu is MenuBase menuBase))
			{
				LogError("OverviewMenu_QualificationInspector: No InputAnimatedMenu");
				return;
			}
			// The back action is bound to the back button and labelled with the localised Close
			// text; it only hides the panel while the animator object is active.
			menuBase.CheckHotkey(_backButton, _ViewData.Close, (int)MenuBase.EHUDInputAction.BACK, () =>
			{
				if (_animator.gameObject.activeSelf)
				{
					Hide();
				}
			});
		}

		public int GetItemDataCount()
		{
			return _data.Count;
		}

		public ScrollViewItem GetItemPrefab()
		{
			return _staffPrefab;
		}

		public ScrollViewItem.IData GetItemData(int index)
		{
			return _data[index];
		}

		public void OnItemCreated(ScrollViewItem scrollViewItem)
		{
		}

		private void OnDestroy()
		{
			_iconOperationHandle.Dispose();
		}
	}
}
