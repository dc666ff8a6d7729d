using System;

namespace JALTETOR;

public partial class RemixMenu_Inspector
{
	/// <summary>
	/// Called with the challenge the player picks from the panel.
	/// </summary>
	private Action<RemixChallengeLiteConfig> _onChallengeSelected;

	public void Setup(Action<RemixChallengeLiteConfig> onChallengeSelected)
	{
		_onChallengeSelected = onChallengeSelected;
	}

	/// <summary>
	/// Redraws the panel from the inspected challenge's data.
	/// </summary>
	public void UpdateData()
	{
		RefreshVisuals();
	}
}
