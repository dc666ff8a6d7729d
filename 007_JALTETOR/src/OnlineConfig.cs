using UnityEngine;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;

namespace JALTETOR;

/// <summary>
/// Holds the PlayFab settings for each of the live, dev and test backends, plus the mod.io,
/// Twitch and GalmeVo settings.
/// </summary>
public class OnlineConfig : ScriptableObjectWithID, IValidateData
{
	public PlayFabConfig PlayFabLiveConfig;

	public PlayFabConfig PlayFabDevConfig;

	public PlayFabConfig PlayFabTestConfig;

	public ModIOConfig ModIOConfig;

	public GameTwitchConnectionConfig TwitchConnectionConfig;

	/// <summary>
	/// The address of the GalmeVo service the game signs in to, e.g. http://127.0.0.1:5080. When it
	/// is empty, the GALMEVO_ENDPOINT environment variable gives it.
	/// </summary>
	public string GalmeVoEndPoint;

	public string ValidationText { get; set; }

	public LogLevel ValidationLevel { get; set; }

	public void ValidateDataInternal(bool withRuntimeLog, Object asset)
	{
	}
}
