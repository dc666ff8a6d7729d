/*
 * Runs the overview menu's four tabs. Awake styles each tab header and wires each tab's toggle to
 * show its matching content root, and opening the menu always starts on the Academic tab. A label
 * reporting how many students want new interests follows the matching school KPI and is hidden
 * when that count is zero.
 */
using System;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using UnityEngine;
using UnityEngine.Assertions;
using Object = UnityEngine.Object;

namespace JALTETOR
{
	public partial class OverviewMenuUI : AnimatedMenuBase
    {
	    /// <summary>
	    /// Values map by position onto _tabs and _rootTabs, so both arrays must follow this order.
	    /// </summary>
	    private enum ETab
	    {
		    Academic,
		    Interests,
		    Needs,
		    Ratings,
	    }

	    [SerializeField] UITab[] _tabs;
		[SerializeField] GameObject[] _rootTabs;
		[SerializeField] TMPro.TMP_Text _textNewInterests;
		[SerializeField] LocalisedString _newInterestsString;

		protected override void Awake()
		{
			base.Awake();

			_tabs[0].Header.Set(new HeaderData { Header = { Text = { FontSize = 32}}, HeaderString = _ViewData.Performance, Colours = Header.EColours.Navy, Toggle = true });
			_tabs[1].Header.Set(new HeaderData { Header = { Text = { FontSize = 32}}, HeaderString = _ViewData.Interests, Colours = Header.EColours.Navy, Toggle = true });
			_tabs[2].Header.Set(new HeaderData { Header = { Text = { FontSize = 32}}, HeaderString = _ViewData.PolicyOverview, Colours = Header.EColours.Navy, Toggle = true });
			_tabs[3].Header.Set(new HeaderData { Header = { Text = { FontSize = 32}}, HeaderString = _ViewData.SatisfactionRating, Colours = Header.EColours.Navy, Toggle = true });

			for (int i = 0; i < _tabs.Length; i++)
			{
				// Copying the index into a per-iteration local gives each listener its own tab
				// value.
				ETab tab = (ETab)i;
				_tabs[i].Toggle.OnClick.AddListener(() => ShowTab(tab));
			}

			DataStore<SchoolKPIs>.Data[SchoolKPIs.Keys.STUDENTSWITHNEWINTERESTS].OnValueChanged.AddListener(value => UpdateStudentsWantingNewInterests(), true);
		}

		public override void OpenMenu()
		{
			base.OpenMenu();

			ShowTab(ETab.Academic);
		}

		public override void CloseMenu(IHUDElement requestFrom = null)
		{
			base.CloseMenu(requestFrom);
		}

		private void ShowTab(ETab tab)
		{
			for (int i = 0; i < _rootTabs.Length; i++)
			{
				bool active = ((ETab)i) == tab;
				_rootTabs[i].SetActive(active);
				// Syncs each toggle to the shown tab without raising its change event.
				_tabs[i].Toggle.Toggle.SetIsOnWithoutNotify(active);
			}
		}

		private void UpdateStudentsWantingNewInterests()
		{
			int studentsWantingNewInterests = DataStore<SchoolKPIs>.Data[SchoolKPIs.Keys.STUDENTSWITHNEWINTERESTS];

			// At zero the label is hidden, but the text is still rewritten, so it is current when
			// the count rises again.
			_textNewInterests.gameObject.SetActive(studentsWantingNewInterests > 0);
			_textNewInterests.text = _newInterestsString.ToStringFormatted(StringPatterns.NumberElements(studentsWantingNewInterests.ToString(), _newInterestsString.Tokens));
		}
    }
}
