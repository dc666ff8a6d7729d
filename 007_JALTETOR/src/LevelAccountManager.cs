using System.Collections;
using System.IO;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Makes sure only one running instance of the game uses the save files: the first instance to
    /// ask takes a lock file in the save folder and keeps it while it runs; any other instance is
    /// refused.
    /// </summary>
    public class LevelAccountManager
    {
        private const string cLockFileName = "save.lock";

        private static FileStream s_saveLock;

        public bool CanAccessSave()
        {
            if (s_saveLock != null)
                return true;
            try
            {
                Directory.CreateDirectory(Application.persistentDataPath);
                s_saveLock = new FileStream(Path.Combine(Application.persistentDataPath, cLockFileName), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public IEnumerator OnLevelUnloaded(GameSystems gameSystems)
        {
            yield break;
        }
    }
}
