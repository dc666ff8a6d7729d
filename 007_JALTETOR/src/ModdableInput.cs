namespace JALTETOR
{
    /// <summary>
    /// The game's input hub: holds which action set has the input focus.
    /// </summary>
    public class ModdableInput : SingletonMonoBehaviour<ModdableInput>
    {
        /// <summary> The action set that has the input focus now. </summary>
        public object Focus { get; private set; }

        /// <summary> Gives the input focus to the action set at once, without a transition. </summary>
        public void SetFocusInstant(object actions)
        {
            Focus = actions;
        }
    }
}
