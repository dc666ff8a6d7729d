namespace JALTETOR
{
    /// <summary>
    /// The game's audio: the mixer settings of the levels, the volumes the user chose and the music.
    /// </summary>
    public class GameAudioManager
    {
        /// <summary>
        /// The music playing object.
        /// </summary>
        public class Music
        {
            /// <summary>
            /// True while the music is still playing out and has to finish before it is deactivated;
            /// no music object plays here, so it is never set.
            /// </summary>
            public bool _canDeactivate;
        }

        private static GameAudioManager s_instance;

        public static GameAudioManager Instance => s_instance ??= new GameAudioManager();

        public Music MusicObject { get; } = new Music();

        public LevelMixerManagerConfig MixerConfig { get; private set; }

        public UserProfile VolumeSettings { get; private set; }

        public void ApplyAudioMixerConfig(LevelMixerManagerConfig config)
        {
            MixerConfig = config;
        }

        public void ApplyVolumeSettings(UserProfile userProfile)
        {
            VolumeSettings = userProfile;
        }

        public void Update()
        {
        }

        public void CleanUp()
        {
            MixerConfig = null;
        }
    }
}
