/*
 * Holds title data fetched early, as one static instance. It exposes a fetching flag, a
 * data-received callback and the parsed data, and tracks with a three-value state whether data is
 * pending, cached or received.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.Networking;

namespace JALTETOR
{
   public class EarlyTitleDataManager
   {
      public static string URI;
      public static string kFilename;
      private static EarlyTitleDataManager _instance;

      private bool _dataIsPending;
      private DataState _dataIsReceived;

      /// <summary>
      /// Reads _dataIsPending, which is separate from the _dataIsReceived state.
      /// </summary>
      public bool IsFetching => _dataIsPending;
      public Action OnDataReceived { get; }
      public TitleData.Data OnlineData { get; private set; }
	  
      private void OnConnectivityStateChanged(ConnectivityState state)
      {
	  }

      public IEnumerator FetchAsync()
      {
		return null;
      }

      private void LoadFromBytes(byte[] bytesRead, bool cachedValue)
      {
      }

      private void WorkoutURI()
      {
      }

      public static EarlyTitleDataManager Instance => _instance;

      [ExcludeFromCodeCoverage]
      public static void Create()
      {
      }

      private enum DataState
      {
         Pending,
         Cached,
         Received
      }
   }
}
