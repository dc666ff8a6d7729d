using System;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Logging;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class InboxMenuMessageUI_CareerGoalComplete : InboxMessageUI
	{
		public override void Open(MessageInbox messageIn)
		{
			base.Open(messageIn);
			// This assumes the message is a MessageCareerGoalCompletedMessage; any other type throws
			// here.
			this._instance = (this._message as MessageCareerGoalCompletedMessage).Instance;
			if (this._instance.IsStatic)
			{
				// Static goals are only logged; the view still goes on to show them.
				Log.GameFlow.Exception("Did not expect to receive a career goal item with the static flag.", null, null, 0);
			}
			SingletonMonoBehaviour<NewBadgeManager>.Instance.SeenBadge(this._instance.ID);
			CareerBadgeDefinition badgeDefinition = this._instance.badgeDefinition;
			if (badgeDefinition != null)
			{
				this._currentBadgeName.text = badgeDefinition.displayName.ToString();
				this._currentBadgeDesc.text = badgeDefinition.description.ToString();
				this._currentBadgeIcon.LoadAssetAsync(badgeDefinition.icon, new AssetLoadedCallback<Sprite>(delegate(Sprite loadedIcon, string _)
				{
					this._currentBadgeIcon.sprite = loadedIcon;
				}));
			}
			int rewardIndex = 0;
			CareerGoalRewardView[] rewards = this._rewards;
			for (int i = 0; i < rewards.Length; i++)
			{
				rewards[i].gameObject.SetActive(false);
			}
			foreach (CareerGoalInstance.CareerGoalInstanceReward goalReward in this._instance.rewards)
			{
				foreach (Item rewardItem in goalReward.items)
				{
					// The first vehicle reward destroys the message and closes the menu, so the
					// partly filled rewards and objectives are not shown.
					if (rewardItem is VehicleItem)
					{
						OnClaimReward();
						return;
					}
					// Rewards beyond the number of view slots are skipped without error.
					if (!(rewardIndex >= this._rewards.Length))
					{
						this._rewards[rewardIndex++].Setup(rewardItem, true, false);
					}
				}
			}
			foreach (CareerGoalInstance.CareerGoalInstanceObjective careerGoalInstanceObjective in this._instance.objectives)
			{
				// Objectives are placed by their own index; an index past the requirement views is
				// skipped.
				if (!(careerGoalInstanceObjective.index >= this._requirements.Length))
				{
					this._requirements[careerGoalInstanceObjective.index].Setup(null, careerGoalInstanceObjective, false, false);
				}
			}
			GameSettings settings = SingletonMonoBehaviour<PreviewRunner>.Instance.Settings;
			// With no preview settings, the message is destroyed and the menu closed.
			if (settings == null)
			{
				OnClaimReward();
			}

			// This local function hides the member of the same name; it destroys the message and
			// then closes the menu through the member.
			void OnClaimReward()
			{
				this._message.Destroy();
				this.OnClaimReward();
			}
		}

		public override void Close()
		{
			this._instance = null;
			base.Close();
		}

		private void OnClaimReward()
		{
			SingletonMonoBehaviour<UIManager>.Instance.CloseMenu(Owner, false);
		}

		[SerializeField]
		private TMP_Text _currentBadgeName;

		[SerializeField]
		private TMP_Text _currentBadgeDesc;

		[SerializeField]
		private Image _currentBadgeIcon;

		[SerializeField]
		private CareerGoalRewardView[] _rewards;

		[SerializeField]
		private CareerGoalObjectiveRequirementView[] _requirements;

		private CareerGoalInstance _instance;
	}
}
