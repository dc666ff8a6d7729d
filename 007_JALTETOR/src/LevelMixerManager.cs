namespace JALTETOR
{
    /// <summary>
    /// Mixes the audio of the loaded level; GameApp creates one at start.
    /// </summary>
    public class LevelMixerManager
    {
    }
}
