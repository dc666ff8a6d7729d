using System.Collections.Generic;
using BELLENO.Core;
using JALTETOR.Save;

namespace JALTETOR
{
    /// <summary>
    /// The sandbox game mode: the player picks a sandbox save slot (or a new one) and the courses
    /// it starts with, then loads the sandbox level.
    /// </summary>
    public class GameModeSandbox : GameMode
    {
        private readonly GameModeSandboxConfig _config;

        private readonly OnlinePlayerID _currentUser;

        private SandboxSaveDataAndHeader _activeSave;

        private int _activeSaveSlot = -1;

        public string SaveName { get; private set; }

        public List<CourseDefinition> SelectedCourses { get; } = new List<CourseDefinition>();

        public int NumberOfSelectedCourses => SelectedCourses.Count;

        public GameModeSandbox(GameModeSandboxConfig config, OnlinePlayerID currentUser)
        {
            _config = config;
            _currentUser = currentUser;
        }

        public void SetActiveSandboxSave(SandboxSaveDataAndHeader save, int slotIndex)
        {
            _activeSave = save;
            _activeSaveSlot = slotIndex;
        }

        public void LoadSandboxLevel()
        {
        }

        public void EditState()
        {
        }
    }
}
