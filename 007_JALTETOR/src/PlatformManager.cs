using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The platform's services as the game reaches them: the player's entitlements and the
	/// features the platform turns on.
	/// </summary>
	public class PlatformManager : MonoBehaviour
	{
		/// <summary>
		/// The player's entitlements: the list is filled only by the platform
		/// from what the player owns.
		/// </summary>
		public class PlatformAuthService
		{
			public HashSet<string> AllPlayerEntitlementIds { get; } = new HashSet<string>();
		}

		public static PlatformAuthService AuthService { get; } = new PlatformAuthService();

		public UserStorageStatus CurrentUserStorageStatus { get; set; }

		/// <summary>
		/// The features the platform turns on; none until the platform sets them.
		/// </summary>
		public static PlatformFeatureFlags EnabledFeatures { get; set; }

		public static bool HasFeature(PlatformFeatureFlags feature)
		{
			return (EnabledFeatures & feature) == feature;
		}
	}
}
