using UnityEngine;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;

namespace JALTETOR;

/// <summary>
/// Holds the PlayFab settings for each of the live, dev and test backends, plus the mod.io and
/// Twitch settings.
/// </summary>
public class OnlineConfig : ScriptableObjectWithID, IValidateData
{
	public PlayFabConfig PlayFabLiveConfig;

	public PlayFabConfig PlayFabDevConfig;

	public PlayFabConfig PlayFabTestConfig;

	public ModIOConfig ModIOConfig;

	public GameTwitchConnectionConfig TwitchConnectionConfig;

	public string ValidationText { get; set; }

	public LogLevel ValidationLevel { get; set; }

	public void ValidateDataInternal(bool withRuntimeLog, Object asset)
	{
	}
}
