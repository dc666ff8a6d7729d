/*
 * Fills a visitor inspector panel from the inspected entity and keeps it current each frame.
 * Inspect casts the entity to a visitor and writes the name, title and photo once. It then runs
 * the same description, level and progress updates that Update repeats every frame, and finally
 * hides each header group whose children all ended up inactive. CloseMenu clears the visitor, so
 * later Update calls leave the description as it was and keep the level and progress objects
 * hidden.
 */
using System.Collections;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.Entities;
using UnityEngine;
using TMPro;

namespace JALTETOR
{
	public class InspectorMenuVisitor : InspectorMenu
    {
		[SerializeField]
		private TMP_Text _textName;

		[SerializeField]
		private TMP_Text _characterTitle;

		[SerializeField]
		private TMP_Text _description;

		[SerializeField]
		private StaffPhotoUI _photoUI;

		[SerializeField]
		private ChallengeInspectionUI_Appraisal[] _appraisals;

		[SerializeField]
		private WidgetBar _barProgress;

		[SerializeField]
		private GameObject _evaluationHeaderGameObject;

		[SerializeField]
		private GameObject _evaluationPanelGameObject1;

		[SerializeField]
		private GameObject _evaluationPanelGameObject2;

		[SerializeField]
		private GameObject _progressHeaderGameObject;

		[SerializeField]
		private GameObject _progressBarGameObject;

		[SerializeField]
		private GameObject _lvlGameObject;

		[SerializeField]
		private TMP_Text _lvlText;

		/// <summary>
		/// Set by Inspect with an as-cast, so it is null when the entity is not a visitor, and
		/// cleared by CloseMenu; the per-frame update methods test it for null before use.
		/// </summary>
		private VisitorInstance _visitor;

		public override void Inspect(ManagedEntity entity)
		{
			this._visitor = (entity as VisitorInstance);
			this.InspectVisitor();
			this.UpdateVisitor();
			this.UpdateLevelUI();
			this.UpdateChallengeData();
			// Runs after the update calls because it looks at which children those calls left
			// active; each group is judged on its own children.
			this.HideParentWithNoActiveChildren(this._evaluationHeaderGameObject);
			this.HideParentWithNoActiveChildren(this._progressHeaderGameObject);
			this.HideParentWithNoActiveChildren(this._lvlGameObject);
			base.Inspect(entity);
		}

		public override void CloseMenu(IHUDElement requestFrom = null)
		{
			this._visitor = null;
			this.RemoveListeners();
			this.HideAllPanels();
			base.CloseMenu(requestFrom);
		}
		
		private void AddListeners()
		{
		}

		private void RemoveListeners()
		{
		}

		private void HideAllPanels()
		{
			// Only the progress bar and the level object are switched off here; the header objects
			// are left to the next Inspect.
			this._barProgress.gameObject.SetActive(false);
			this._lvlGameObject.SetActive(false);
		}

		private void InspectVisitor()
		{
			this._textName.SetText(this._visitor.DisplayName);
			this._textName.gameObject.SetActive(true);
			this._characterTitle.SetText(this._visitor.GetTitle(false));
			this._photoUI.Setup(this._visitor.Definition);
		}

		public override BELLENO.Core.UI.UINavigationFocus GetInitialFocus()
		{
			// No navigation element is offered as the starting focus for this menu.
			return null;
		}

		protected override void Update()
		{
			this.UpdateVisitor();
			this.UpdateLevelUI();
			this.UpdateChallengeData();
			base.Update();
		}

		
		private void UpdateVisitor()
		{
			if (this._visitor == null)
			{
				return;
			}
			// The description is formatted with the visitor again on every call, so text built
			// from the visitor's state follows it while the menu is open.
			this._description.SetText(DynamicStringManager.Format(this._visitor.Definition.Description, this._visitor));
		}

		/// <summary>
		/// Follows the visitor's VisitorActivity behaviour to its ClassRoomActivityData and returns
		/// that activity's room; a null at any step yields null.
		/// </summary>
		private RoomInstance GetActivityRoom()
		{
			if (this._visitor != null)
			{
				VisitorActivity behaviorOrFallback = this._visitor.GetBehaviorOrFallback<VisitorActivity>();
				if (behaviorOrFallback != null)
				{
					ClassRoomActivityData activityOrNull = behaviorOrFallback.GetActivityOrNull<ClassRoomActivityData>();
					if (activityOrNull != null)
					{
						return activityOrNull.room;
					}
				}
            }
            return null;
		}

		private void UpdateLevelUI()
		{
			// Without a visitor or an activity the level object is hidden; otherwise its active
			// state is left as it was.
			if (this._visitor == null || this._visitor.activity == null)
			{
				this._lvlGameObject.SetActive(false);
				return;
			}			
		}

		private void UpdateChallengeData()
		{
			// With no visitor inspected the progress panels are hidden, as UpdateLevelUI hides
			// the level object.
			if (this._visitor == null || this._visitor.activity == null)
			{
				this._progressHeaderGameObject.SetActive(false);
				this._progressBarGameObject.SetActive(false);
				return;
			}
			// Both progress objects show whenever a visitor with an activity is inspected.
			this._progressHeaderGameObject.SetActive(true);
			this._progressBarGameObject.SetActive(true);
		}
		
		private void HideParentWithNoActiveChildren(GameObject parent)
		{
			// The parent is switched off first and turned back on when any child is itself active.
			parent.SetActive(false);
			// Iterating a Transform enumerates only its direct children, so an active grandchild
			// does not keep the parent visible.
			IEnumerator enumerator = parent.transform.GetEnumerator();
			while (enumerator.MoveNext())
			{
				// activeSelf, because activeInHierarchy is false for every child while the parent is
				// inactive.
				if (((Transform)enumerator.Current).gameObject.activeSelf)
				{
					parent.SetActive(true);
					return;
				}
			}
		}
	}
}
