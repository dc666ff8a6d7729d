/*
 * Identified asset of online-service settings: a title ID, an Int32 request timeout, Single
 * throttle, reconnect and refresh times, and a nested serializable block holding project, track
 * and objective counts, a project catalog and dummy names.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	public class PlayFabConfig : ScriptableObjectWithID
	{
    public String TitleId;
    public Int32 RequestTimeOut;
    public Single TitleDataThrottleTime;
    public Single TitleDataAutoTime;
    public Single ReconnectTime;
    public Single LanguageSyncThrottleTime;
    public Single NewsRefreshTime;
    public CommunityProjectSettings CommunityProjects;

    [Serializable]
    public class CommunityProjectSettings
    {
      public Int32 PlayFab_ProjectCount;
      public Int32 PlayFab_TrackCount;
      public Int32 PlayFab_ObjectiveCount;
      public List<CommunityProjectDefinition> Catalog;
      public List<String> PlayFab_Dummies;
    }
  }
}
