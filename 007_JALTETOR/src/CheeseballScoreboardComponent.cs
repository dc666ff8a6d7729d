/*
 * Drives two scoreboard animations and a debug key. Display replays the reset clip on every entry
 * of _animations, then plays goal clips on entries 0 and 1. Update, only in the
 * Cheeseball_Main_DevTools scene, sets one random index on every child item when B is pressed.
 */
using BELLENO.Core;
using BELLENO.Core.Logging;
using UnityEngine;
using System.Collections.Generic;

namespace JALTETOR
{
	public class CheeseballScoreboardComponent : MonoBehaviour
	{
		[SerializeField]
		private GameItemChildComponent[] _childItems;

		[SerializeField]
		private AnimationClip _animReset;

		[SerializeField]
		private AnimationClip[] _animGoals;

		private List<Animation> _animations;

		private void Update()
		{
			if (!(DataObject.Get != null) || !(DataObject.Get.GameState != null) || !(DataObject.Get.GameState.CurrentScene != null) || !(DataObject.Get.GameState.CurrentScene.name == "Cheeseball_Main_DevTools") || !Input.GetKeyDown(KeyCode.B))
			{
				return;
			}
			// The int overload's upper bound is exclusive, so the index is 0 to 6.
			int scoreboardIndex = Random.Range(0, 7);
			Log.NonGameStateIndependentMessage($"Setting scoreboard to index {scoreboardIndex}");
			GameItemChildComponent[] childItems = _childItems;
			foreach (GameItemChildComponent childItem in childItems)
			{
				byte childItemIndex = (byte)scoreboardIndex;
				childItem.SetChildItemIndex(childItemIndex);
			}
		}

		public void Reset()
		{
			foreach (Animation animation in _animations)
			{
				animation.Play(_animReset.name);
			}
		}

		public void Display(int teamIndex, int score1, int score2)
		{
			Reset();
			switch (teamIndex)
			{
			case 1:
				_animations[1].Play(_animGoals[0].name);
				break;
			case 2:
				_animations[0].Play(_animGoals[0].name);
				break;
			// score1 and score2 index _animGoals directly, so each must be below its length;
			// Display(0, 2, 1) plays clip 2 on entry 0 and clip 1 on entry 1.
			default:
				_animations[0].Play(_animGoals[score1].name);
				_animations[1].Play(_animGoals[score2].name);
				break;
			}
		}
	}
}
