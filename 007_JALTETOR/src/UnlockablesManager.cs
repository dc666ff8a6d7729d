using System;
using System.Collections.Generic;
using System.Linq;

namespace JALTETOR
{
    /// <summary>
    /// Holds the lock state of every unlockable. All start locked but those the configs own by
    /// default; other systems (the online inventory, rewards) unlock them.
    /// </summary>
    public class UnlockablesManager
    {
        public enum LockState
        {
            Locked,
            Unlocked
        }

        /// <summary> The set of unlocked unlockables. </summary>
        public class UnlockableSet
        {
            private readonly HashSet<UnlockableName> _unlocked = new HashSet<UnlockableName>();

            public IEnumerator<UnlockableName> GetUnlockables() => new List<UnlockableName>(_unlocked).GetEnumerator();

            public bool Contains(UnlockableName name) => _unlocked.Contains(name);

            internal void Set(UnlockableName name, bool unlocked)
            {
                if (unlocked)
                    _unlocked.Add(name);
                else
                    _unlocked.Remove(name);
            }
        }

        private readonly Dictionary<string, string> _unlockStates = new Dictionary<string, string>();

        public UnlockableSet UnlockedUnlockables { get; } = new UnlockableSet();

        public event Action<UnlockableName, LockState> OnLockStateChanged;

        /// <summary>
        /// Unlocks what the game's unlockable configs give every player on the
        /// desktop (OwnedByDefault_Standalone).
        /// </summary>
        public void Init()
        {
            foreach (UnlockableConfig config in GameApp.Instance?.Config?.UnlockableConfigs ?? new UnlockableConfig[0])
            {
                if (config != null && config.OwnedByDefault_Standalone)
                    SetLockedState(config.UnlockableName, LockState.Unlocked);
            }
        }

        /// <summary>
        /// Whether the level's prerequisites are met: each prerequisite that its config in the
        /// current metagame lists is satisfied there. A level the metagame holds no config for has none.
        /// </summary>
        public bool CheckLevelPrerequistes(string levelAssetName)
        {
            Metagame metagame = Metagame.Instance;
            LevelLiteConfig level = metagame?.Levels?.Select(l => l?.LiteConfig).FirstOrDefault(l => l != null && l.AddressableAssetName == levelAssetName);
            return level == null || level.LevelPrerequisites.All(prerequisite => prerequisite == null || prerequisite.IsSatisfied(metagame));
        }

        /// <summary> What unlocks a course: an asset, and levels to complete first. </summary>
        public class CoursePrerequisite
        {
            public UnityEngine.Object Asset;
            public List<ILevelPrerequisiteData> LevelPrerequisites = new List<ILevelPrerequisiteData>();
        }

        private readonly Dictionary<string, CoursePrerequisite> _coursePrerequisites = new Dictionary<string, CoursePrerequisite>();

        /// <summary> The course's prerequisite; an empty one when the course has none. </summary>
        public CoursePrerequisite GetCoursePrerequisite(string courseName) =>
            courseName != null && _coursePrerequisites.TryGetValue(courseName, out var prerequisite) ? prerequisite : new CoursePrerequisite();

        public LockState GetLockedState(UnlockableName name) =>
            UnlockedUnlockables.Contains(name) ? LockState.Unlocked : LockState.Locked;

        public void SetLockedState(UnlockableName name, LockState state)
        {
            if (GetLockedState(name) == state)
                return;
            UnlockedUnlockables.Set(name, state == LockState.Unlocked);
            OnLockStateChanged?.Invoke(name, state);
        }

        /// <summary> Unlocks the unlockable whose name is the given inventory key; unknown keys are ignored. </summary>
        public void UnlockByKey(string key)
        {
            if (Enum.TryParse(key, true, out UnlockableName name))
                SetLockedState(name, LockState.Unlocked);
        }

        public void AddUnlockState(string key, string state) => _unlockStates[key] = state;

        public bool TryGetUnlockState(string key, out string state) => _unlockStates.TryGetValue(key, out state);
    }
}
