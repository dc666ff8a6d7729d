using System.IO;

namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// Helpers for the level editor's scenario patch files.
    /// </summary>
    public static class AutomatedActionUtils
    {
        private const string cPatchSuffix = "_Patch";

        /// <summary>
        /// The scenario name of a patch file name: without folder, extension or "_Patch" number;
        /// with patchIndex 0 or more, the name of that patch of the scenario.
        /// </summary>
        public static string GetCleanLevelEditorPatchFilename(string filename, int patchIndex = -1)
        {
            if (string.IsNullOrEmpty(filename))
                return filename;
            string name = Path.GetFileNameWithoutExtension(filename);
            int suffix = name.LastIndexOf(cPatchSuffix);
            if (suffix >= 0 && int.TryParse(name.Substring(suffix + cPatchSuffix.Length), out _))
                name = name.Substring(0, suffix);
            return patchIndex >= 0 ? name + cPatchSuffix + patchIndex : name;
        }
    }
}
