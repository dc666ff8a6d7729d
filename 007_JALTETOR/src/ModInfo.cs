/*
 * Serialisable record of one mod: name, absolute path, platform file handle and Addressables
 * resource locator.
 */
using System;
using UnityEngine.AddressableAssets.ResourceLocators;

namespace JALTETOR
{
    [Serializable]
    public struct ModInfo
    {
        public string modName;
        public string modAbsolutePath;
        public BELLENO.Core.IPlatformFileInfo modFile;
        public IResourceLocator locator;
    }
}
