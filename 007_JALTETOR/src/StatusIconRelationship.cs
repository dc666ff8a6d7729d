using I2.Loc;
using TMPro;
using JALTETOR;
using UnityEngine;

namespace JALTETOR
{
	public class StatusIconRelationship : StatusIcon
	{
		[SerializeField]
		private Animator _animator;

		[SerializeField]
		private string[] _platonicLevels;

		[SerializeField]
		private string _romanticLevel;

		private Relationship _relationship;

		/// <summary>
		/// Romance uses its single trigger. Otherwise the relationship's level indexes
		/// _platonicLevels, so the array needs one entry per level, in enum order.
		/// </summary>
		public void Set(Relationship relationship)
		{
			this._relationship = relationship;
			string triggerName;
			if (this._relationship.Type == ERelationType.Romantic)
			{
				triggerName = this._romanticLevel;
			}
			else
			{
				triggerName = this._platonicLevels[this._relationship.XP.Level];
			}
			this._animator.SetTrigger(triggerName);
		}

		public override void Destroy()
		{
			base.Destroy();
			// Cleared after the base teardown.
			this._relationship = null;
		}

		/// <summary>
		/// No sprite; the Animator supplies the visuals.
		/// </summary>
		public override Sprite GetIcon()
		{
			return null;
		}

		public override string GetDescription(ESex sex)
		{
			return LocalisationHelper.Find("BM_GoalIcon_Description");
		}
	}
}
