using System;
using System.Collections.Generic;
using BELLENO.Core.Utils;

namespace JALTETOR;

public partial class PlayFabTitleDataRequestHandler : MustCallDestroy, IOnlineRequestAutomation, IOnlineRequestThrottle
{
	/// <summary>
	/// Public delegate fields stay null until someone subscribes, so raising them needs a null
	/// check; assigning with = replaces every other subscriber.
	/// </summary>
	public Action<List<int>> OnActiveCommunityProjectsReceived;

	public Action<List<CommunityEvent>> OnActiveCommunityEventsReceived;

	public Action<List<string>> OnCommunityUnlockablesReceived;

	private List<int> _activeCommunityProjectsIDs;

	private List<CommunityEvent> _activeEvents;

	private PlayFabConfig _config;

	/// <summary>
	/// Only this class can set this flag.
	/// </summary>
	public bool Initialized { get; private set; }

	public bool Requested { get; set; }

	/// <summary>
	/// Time since the last title-data request; the throttle lets the next one through once it
	/// reaches ThresholdTime.
	/// </summary>
	public float Time { get; set; }

	public float ThresholdTime => _config != null ? _config.TitleDataThrottleTime : 0f;

	public void Proceed()
	{
		Requested = true;
		Time = 0f;
	}
}
