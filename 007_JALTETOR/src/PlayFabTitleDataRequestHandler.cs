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
}
