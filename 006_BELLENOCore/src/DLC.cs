/*
 * Works out which required add-ons are missing and declares the config records each add-on carries
 * for each platform. The checker casts integer ids to DLCName and treats Base as always present.
 * Any other name counts as present only when an installed config with that name also matches a
 * config in the known list. The config interface links one add-on's name and display data to a
 * Steam, Xbox, PlayStation and Switch record. Each record is a serializable plain struct with
 * Enabled and Released flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core.VersionNumbering;
namespace BELLENO.Core
{
    public static class DLC
    {
        /// <summary>
        /// Returns true when at least one required id is missing. When none is missing, missing
        /// stays null rather than empty, so callers should check the result first. Example: ids {0,
        /// 4} plus an installed Space config that also appears in dlcs gives false; without that
        /// config, missing holds Space.
        /// </summary>
        public static bool IsMissingRequiredDLC(List<int> requiredDLCs, IEnumerable<IDLCConfig> installedDLCs, IEnumerable<IDLCConfig> dlcs, out List<DLCName> missing)
        {
            missing = null;
            // A null or empty requirement list needs nothing, so the method returns before it
            // reads the other sequences.
            if (requiredDLCs == null || !requiredDLCs.Any()) return false;
            // Ints are cast without a range check, so an id outside the named members is still
            // looked up and is reported if nothing matches it.
            foreach (DLCName item in requiredDLCs.Select((int x) => (DLCName)x))
            {
                // Base needs no install. Any other name needs an installed config of that name
                // whose name also appears in dlcs. The inner Any rescans dlcs for each installed
                // entry it tries.
                if (item != DLCName.Base && !installedDLCs.Any((IDLCConfig d) => d.DLCName == item && dlcs.Any((IDLCConfig c) => c.DLCName == d.DLCName)))
                {
                    // The list is created only when the first missing name is found.
                    if (missing == null)
                    {
                        missing = new List<DLCName>();
                    }
                    missing.Add(item);
                }
            }
            return missing != null && missing.Count > 0;
        }
    }
    public interface IDLCConfig
    {
        int ID { get; }
        string DisplayName { get; }
        DLCName DLCName { get; }
        string ContainingFolder { get; }
        SteamDLCConfig Steam { get; }
        XboxDLCConfig Xbox { get; }
        PlaystationDLCConfig Playstation { get; }
        SwitchDLCConfig Switch { get; }
        /// <summary> The add-on's id in the platform's store. </summary>
        string DLCId { get; }
        /// <summary> Opens the add-on's store page; none unless the config names one. </summary>
        ProductStorePage ProductStorePageOpenPlatformPrefab => null;
    }
    [Serializable]
    public enum DLCName
    {
        /// <summary>
        /// IsMissingRequiredDLC casts required ids to these values, so renumbering a member changes
        /// which add-on an id refers to.
        /// </summary>
        Base = 0,
        PreOrder = 1,
        FutureContent = 2,
        AsianLanguage = 3,
        Space = 4,
        Ghost = 5,
        Hospital = 6
    }
    public struct DLCVersion
    {
        public enum Type
        {
            NotInstalled,
            NoVersionInfo,
            VersionInfoFound
        }

        public Type VersionType;

        public VersionNumber VersionNumber;
    }
    [Serializable]
    public struct PlaystationDLCConfig
    {
        [Serializable]
        public struct Loc
        {
            public string ID;

            public string Value;
        }

        [Serializable]
        public struct PlatformSKUProductID
        {
            public string Platform_SKU;

            public string ProductID;
        }

        public bool Enabled;

        public bool Released;

        public string ContentTitle;

        public string ContentID;

        public string EntitlementKey;

        public List<PlatformSKUProductID> ProductID;

        public string MasterVersion_PS4;

        public string MasterVersion_PS5;

        public string ContentVersion_PS5;

        public string Icon;

        public List<Loc> Localisation;

        public string MinimumApplicationVersion_PS4;

        public string MinimumApplicationVersion_PS5;
    }
    [Serializable]
    public struct SteamDLCConfig
    {
        public bool Enabled;

        public bool Released;

        public uint AppId;

        public bool SkipAvailabilityCheck;
    }
    [Serializable]
    public struct SwitchDLCConfig
    {
        public bool Enabled;

        public bool Released;

        public string BundleName;

        public int AOCIndex;

        public int AOCVersion;

        public int MinimumApplicationVersion;
    }
    [Serializable]
    public struct XboxDLCConfig
    {
        public bool Enabled;

        public bool Released;

        public string DisplayName;

        public string StoreID;

        public string IdentityName;

        public string Description;

        public string StoreLogo;

        public string Logo;

        public string SmallLogo;

        public string SplashScreen;

        public string BackgroundColor;

        public string MinimumApplicationVersion;
    }
}
