/*
 * Shows a student's social details: friendship relationships, the latest active club membership
 * and a personal goal widget whose visibility is decided in its OnGUI handler. Open stores the
 * student, builds the widgets and subscribes to club-joined messages, and each such message clears
 * and rebuilds the widgets. Close unsubscribes, clears the student and removes the elements, so
 * Open and Close are expected to come in pairs.
 */
using System;
using System.Collections.Generic;
using JALTETOR.CharacterEvents.Student;
using JALTETOR.UI;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	public class InspectorPageStudentSocial : InspectorPage
	{
		private StudentInstance _student;

		public override void Open(ManagedEntity managedEntity)
		{
			base.Open(managedEntity);
			this._student = (managedEntity as StudentInstance);
			this.RefreshWidgets();
			GlobalMessenger.AddListener<ClubJoined>(Messages.StudentEvents.ClubJoined, new Action<ClubJoined>(this.OnClubJoined));
		}

		private void RefreshWidgets()
		{
			UIConfig uiconfig = ScriptableObjectSingleton<UIConfig>.Instance;
			Friendship e = this._student.Entity.PlayAnim<Friendship>();
			// When PlayAnim returns no Friendship, no relationship widgets or friend-group text
			// are added.
			if (e != null)
			{
				Relationship leader1 = e.head.Relationship.leader;
				this.AddElement<WidgetRelationship>().Initalise(this._student, leader1);
				Relationship relationship = e.head.Relationship;
				// The second relationship instance is shown only when the instance count reaches
				// the student's table startCount; otherwise a friend-groups text reading None
				// takes its place.
				if (this._student.friendlyDistributionTable.startCount <= relationship.instances.Count)
				{
					this.AddElement<WidgetRelationship>().Initalise(this._student, relationship.instances[1]);
				}
				else
				{
					this.AddElement<WidgetText>().Initialise(uiconfig.Icon_StudentInspector_FriendGroups.value, uiconfig.Text_StudentInspector_FriendGroups, "None", false);
				}
			}
			List<ClubMembership> list = this._student.ActiveClubMemberships();
			if (list.Count > 0)
			{
				// The last membership in the list is shown, e.g. with three active memberships the
				// one at index 2.
				ClubMembership membership = list[list.Count - 1];
				// Qualification and club name are passed as functions, so the widget reads them
				// from the captured membership and student when it calls them.
				this.AddElement<WidgetQualificationWithDescriptionUI>().Initialise(uiconfig.Icon_StudentInspector_Clubs.value, uiconfig.Text_StudentInspector_Clubs, () => membership.qualification.name(this._student), () => membership.Club.DisplayName, false);
			}
			else
			{
				this.AddElement<WidgetText>().Initialise(uiconfig.Icon_StudentInspector_Clubs.value, uiconfig.Text_StudentInspector_Clubs, "No Club", false);
			}
			this.AddElement<WidgetPersonalGoal>().OnGUI += delegate(WidgetPersonalGoal assignment)
			{
				// Shows when there is no activity, goal definition or UI data, or when
				// (Achievability - 1) times Progress is positive. For example, achievability 1.5
				// and progress 0.4 give 0.2 and show; 0.5 and 0.4 give -0.2 and hide;
				// achievability exactly 1 gives 0 and hides.
				if (this._student.activity == null || this._student.activity.personalGoalInstance.definition == null || this._student.activity.personalGoalInstance.definition.uiData == null || (this._student.activity.personalGoalInstance.Achievability() - 1f) * this._student.activity.personalGoalInstance.Progress() > 0f)
				{
					assignment.Show(this._student, true);
					return;
				}
				assignment.Hide();
			};
		}

		public override void Close()
		{
			this._student = null;
			// A new delegate for the same instance method compares equal, so this removes the
			// listener added in Open.
			GlobalMessenger.RemoveListener<ClubJoined>(Messages.StudentEvents.ClubJoined, new Action<ClubJoined>(this.OnClubJoined));
			this.ClearAllElements();
			base.Close();
		}

		private void OnClubJoined(ClubJoined e)
		{
			// A message that arrives with no student stored is ignored.
			if (this._student == null)
			{
				return;
			}
			// RefreshWidgets adds elements without clearing the old ones, so the old set is
			// cleared first.
			this.ClearAllElements();
			this.RefreshWidgets();
			base.Refresh(false);
		}
	}
}
