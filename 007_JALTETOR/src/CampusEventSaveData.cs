namespace JALTETOR
{
    public struct CampusEventSaveData
    {
        /// <summary>ID used by the game to identify this event from the save game and is generated when the event instance is created.</summary>
        public int ID;

        /// <summary>ID that refers to the definition of the event.</summary>
        public int DefinitionID;

        /// <summary>
        /// Year and Period locate the event start. Duration is a count of periods.
        /// </summary>
        public int Year;
        public int Period;
        public int Duration;
        public int LocationID;
        /// <summary>
        /// IsRunning, IsInitialised and HasEnded are saved separately, so a load can restore the
        /// exact lifecycle stage.
        /// </summary>
        public bool IsRunning;
        public bool IsInitialised;
        public bool HasEnded;
        public bool IsChallengeEvent;
        public string NameOverride;
        public CampusEventLogicsSaveData Logics;
        public CampusEventSettingsSaveData Settings;
    }
}
