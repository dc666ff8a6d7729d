using JALTETOR.Save;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Profile flags kept in memory; they reach storage only when copied out through
    /// WriteToSaveData.
    /// </summary>
    public class UserProfile
    {
        public bool IsRemixUnlocked
        {
            get;
            set;
        }

        public bool IsSandboxUnlocked
        {
            get;
            set;
        }

        public bool HasSeenRemixIntro
        {
            get;
            set;
        }

        public bool HasVisitedModIO
        {
            get;
            set;
        }

        public bool HasLoggedIntoModIO
        {
            get;
            set;
        }

        public ModIO.UserPortal LastModIOUserPortal
        {
            get;
            set;
        }

        /// <summary>
        /// Copies every flag and the last portal into the caller's struct by ref, overwriting those
        /// fields; other fields of saveData are left unchanged.
        /// </summary>
        public void WriteToSaveData(ref UserProfileSaveData saveData)
        {
            saveData.isRemixUnlocked = this.IsRemixUnlocked;
            saveData.isSandboxUnlocked = this.IsSandboxUnlocked;
            saveData.hasSeenRemixIntro = this.HasSeenRemixIntro;
            saveData.hasVisitedModIO = this.HasVisitedModIO;
            saveData.hasLoggedIntoModIO = this.HasLoggedIntoModIO;
            saveData.lastModIOUserPortal = this.LastModIOUserPortal;
        }
    }
}
