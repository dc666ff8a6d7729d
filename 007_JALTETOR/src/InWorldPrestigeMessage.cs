/*
 * Fills a prestige message from the prestige level assets for the old and new levels, then plays
 * the "Prestige" animator state.
 */
using TMPro;
using BELLENO;
using UnityEngine;

namespace JALTETOR;

public class InWorldPrestigeMessage : InWorldHudElement
{
	[SerializeField]
	private TMP_Text _textLevel;

	[SerializeField]
	private TMP_Text _textTitle;

	[SerializeField]
	private Animator _animator;

	public void Set(string roomName, int oldLevel, int newLevel)
	{
		int currentPrestige = 0;
		// Each link in the chain is null-checked, so the current prestige stays 0 when the world
		// or its school data is missing.
		if (WorldManager.Instance != null && WorldManager.Instance.World != null && WorldManager.Instance.World.SchoolData != null)
		{
			currentPrestige = WorldManager.Instance.World.SchoolData.Prestige;
		}
		PrestigeLevelAsset prestigeLevelAsset = DataManager.Instance.GetPrestigeLevelAsset(oldLevel);
		PrestigeLevelAsset prestigeLevelAsset2 = DataManager.Instance.GetPrestigeLevelAsset(newLevel);
		// The superscript is the span of the old level: with NextLevelMinPrestige 500 and Prestige
		// 300, it shows 200.
		_textLevel.text = $"{prestigeLevelAsset.Level}<sup>{prestigeLevelAsset.NextLevelMinPrestige - prestigeLevelAsset.Prestige}<size=16></size></sup>";
		// The title comes from the new level's asset, while the level number comes from the old
		// level's asset.
		_textTitle.text = prestigeLevelAsset2.Title;
		_animator.Play("Prestige");
	}
}
