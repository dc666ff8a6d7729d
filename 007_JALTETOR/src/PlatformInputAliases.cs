using System.Collections.Generic;
using UnityEngine.InputSystem;

namespace JALTETOR
{
	/// <summary>
	/// The input prompts that show the game's input actions, one per action.
	/// </summary>
	public class PlatformInputAliases
	{
		public static PlatformInputAliases Instance { get; } = new PlatformInputAliases();

		private readonly Dictionary<InputAction, HubMenuInputPrompt.PromptData> _promptData = new Dictionary<InputAction, HubMenuInputPrompt.PromptData>();

		/// <summary>
		/// The prompt that shows action, made on first request; false when there is no action.
		/// </summary>
		public bool GetSteamPromptDataFromInputRaw(InputAction action, out HubMenuInputPrompt.PromptData promptData)
		{
			promptData = null;
			if (action == null)
			{
				return false;
			}
			if (!_promptData.TryGetValue(action, out promptData))
			{
				promptData = new HubMenuInputPrompt.PromptData { InputAction = action, Text = action.name };
				_promptData.Add(action, promptData);
			}
			return true;
		}
	}
}
