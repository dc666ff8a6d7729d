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
            /// True while the music is still playing out and has to finish before it is deactivated.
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

        /// <summary>
        /// The profile's volumes (0-1) set on the core audio manager's mixer, in decibels, as the
        /// mixer levels its groups play through (-80 dB for silence).
        /// </summary>
        public void ApplyVolumeSettings(UserProfile userProfile)
        {
            VolumeSettings = userProfile;
            var audioManager = BELLENO.Core.Audio.AudioManager.Instance;
            if (audioManager == null || userProfile == null)
                return;
            audioManager.SetMixerParam("MusicLevel", ToDecibels(userProfile.OptionMusic));
            audioManager.SetMixerParam("RadioLevel", ToDecibels(userProfile.OptionRadio));
            audioManager.SetMixerParam("SFXLevel", ToDecibels(userProfile.OptionSfx));
            audioManager.SetMixerParam("TannoyLevel", ToDecibels(userProfile.OptionTannoy));
        }

        public static float ToDecibels(float volume) =>
            volume <= 0.0001f ? -80f : System.Math.Max(-80f, 20f * (float)System.Math.Log10(System.Math.Min(volume, 1f)));

        public void Update()
        {
        }

        public void CleanUp()
        {
            MixerConfig = null;
        }
    }
}
