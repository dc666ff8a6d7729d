/*
 * Shows one staff member's qualification details as pages keyed by qualification role, with a
 * condensed and an expanded variant for each role. _page stores the current role as an int, and it
 * is compared with each page's PageRole to decide which variant is visible. Init picks the
 * starting qualification and page, and Select moves to another qualification. DisplayPage shows
 * one variant of the current page and fires the animator's page trigger. UpdateInput sets the
 * animator's close flag when Cancel is pressed, and Cleanup drops the staff member and hides every
 * page.
 */
using BELLENO.Core.Input;
using UnityEngine;

namespace JALTETOR
{
	public class TrainingMenu_QualificationInfo : MonoBehaviour
	{
		public void Init(StaffInstance staff)
		{
			this._staff = staff;
			// The current training is preferred, and the staff member's first qualification is the
			// fallback. A staff member with neither makes the fallback read throw.
			this._selectedQualification = staff.TrainingProgress.CurrentTraining;
			if (this._selectedQualification == null)
			{
				this._selectedQualification = staff.qualifications[0];
			}
			// The role's numeric value becomes the page index that the PageRole values are matched
			// against.
			this._page = (int)this._selectedQualification.Role;
			TrainingMenu_QualificationInfo_Condensed[] condensedPages = this._condensedPages;
			for (int i = 0; i < condensedPages.Length; i++)
			{
				condensedPages[i].Init(staff);
			}
			TrainingMenu_QualificationInfo_Expanded[] expandedPages = this._expandedPages;
			for (int i = 0; i < expandedPages.Length; i++)
			{
				expandedPages[i].Init(staff);
			}
			// A qualification without a skill opens on the expanded variant, and one with a skill
			// opens on the condensed variant.
			this.DisplayPage(!this._selectedQualification.HasSkill);
		}

		public void Cleanup()
		{
			this._staff = null;
			TrainingMenu_QualificationInfo_Condensed[] condensedPages = this._condensedPages;
			for (int i = 0; i < condensedPages.Length; i++)
			{
				condensedPages[i].Cleanup();
			}
			TrainingMenu_QualificationInfo_Expanded[] expandedPages = this._expandedPages;
			for (int i = 0; i < expandedPages.Length; i++)
			{
				expandedPages[i].Cleanup();
			}
			// With visible set to false, SetVisible hides every page whatever _page holds.
			this.SetVisible(false);
		}

		private void SetVisible(bool visible)
		{
			TrainingMenu_QualificationInfo_Condensed[] condensedPages = this._condensedPages;
			for (int i = 0; i < condensedPages.Length; i++)
			{
				// A page is shown only when its role matches _page and visible is true.
				condensedPages[i].SetVisible(this._page == (int)condensedPages[i].PageRole && visible);
			}
			TrainingMenu_QualificationInfo_Expanded[] expandedPages = this._expandedPages;
			for (int i = 0; i < expandedPages.Length; i++)
			{
				expandedPages[i].SetVisible(this._page == (int)expandedPages[i].PageRole && visible);
			}
		}

		public void Select(QualificationDefinition qualificationDefinition, bool expanded)
		{
			this._selectedQualification = qualificationDefinition;
			int selectedPage = this._page;
			this._page = (int)qualificationDefinition.Role;
			// Selecting within the same role only fires the trigger again; the expanded argument
			// is ignored and page visibility stays as it is.
			if (selectedPage == this._page)
			{
				this._animator.SetTrigger(TrainingMenu_QualificationInfo.PageParam);
				return;
			}
			TrainingMenu_QualificationInfo_Condensed[] condensedPages = this._condensedPages;
			// Before the switch, both variants of the previous role are made visible and all other
			// pages hidden. DisplayPage then brings in the new role. For example, going from role
			// 1 to role 2 leaves role 1's pages shown while role 2's chosen variant appears.
			for (int i = 0; i < condensedPages.Length; i++)
			{
				condensedPages[i].SetVisible(selectedPage == (int)condensedPages[i].PageRole);
			}
			TrainingMenu_QualificationInfo_Expanded[] expandedPages = this._expandedPages;
			for (int i = 0; i < expandedPages.Length; i++)
			{
				expandedPages[i].SetVisible(selectedPage == (int)expandedPages[i].PageRole);
			}
			this.DisplayPage(expanded);
		}

		private void DisplayPage(bool expanded)
		{
			// When expanded is true, the current role's condensed page is hidden and its expanded
			// page is initialised again with _staff and shown; when false, the reverse happens.
			if (expanded)
			{
				TrainingMenu_QualificationInfo_Condensed[] condensedPages = this._condensedPages;
				for (int i = 0; i < condensedPages.Length; i++)
				{
					TrainingMenu_QualificationInfo_Condensed condensed = condensedPages[i];
					if (this._page == (int)condensed.PageRole)
					{
						condensed.SetVisible(false);
					}
				}
				TrainingMenu_QualificationInfo_Expanded[] expandedPages = this._expandedPages;
				for (int i = 0; i < expandedPages.Length; i++)
				{
					TrainingMenu_QualificationInfo_Expanded expanded2 = expandedPages[i];
					if (this._page == (int)expanded2.PageRole)
					{
						expanded2.Init(this._staff);
						expanded2.SetVisible(true);
					}
				}
				this._animator.SetTrigger(TrainingMenu_QualificationInfo.PageParam);
				return;
			}
			TrainingMenu_QualificationInfo_Expanded[] expandedPages2 = this._expandedPages;
			for (int i = 0; i < expandedPages2.Length; i++)
			{
				TrainingMenu_QualificationInfo_Expanded expanded3 = expandedPages2[i];
				if (this._page == (int)expanded3.PageRole)
				{
					expanded3.SetVisible(false);
				}
			}
			TrainingMenu_QualificationInfo_Condensed[] condensedPages2 = this._condensedPages;
			for (int i = 0; i < condensedPages2.Length; i++)
			{
				TrainingMenu_QualificationInfo_Condensed condensed2 = condensedPages2[i];
				if (this._page == (int)condensed2.PageRole)
				{
					condensed2.Init(this._staff);
					condensed2.SetVisible(true);
				}
			}
			this._animator.SetTrigger(TrainingMenu_QualificationInfo.PageParam);
		}

		public void UpdateInput()
		{
			// Closing requires a selected qualification with a skill, the page flag set on the
			// animator, Cancel pressed this frame, and animator layer 0 not in the Width state.
			if (this._selectedQualification != null && this._selectedQualification.HasSkill && this._animator.GetBool(PageParam) && Input.GetButtonDown(InputActionNames.Cancel) && !this._animator.GetCurrentAnimatorStateInfo(0).IsName("Width"))
			{
				this._animator.SetBool(CloseParam, true);
			}
		}	

		[SerializeField]
		private Animator _animator;
		[SerializeField]
		private TrainingMenu_QualificationInfo_Condensed[] _condensedPages;
		[SerializeField]
		private TrainingMenu_QualificationInfo_Expanded[] _expandedPages;
		/// <summary>
		/// Holds -1 until Init or Select stores a role.
		/// </summary>
		private int _page = -1;
		private StaffInstance _staff;
		private QualificationDefinition _selectedQualification;
		private static readonly int CloseParam;
		private static readonly int PageParam;
	}
}
