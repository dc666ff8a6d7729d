namespace JALTETOR
{
    /// <summary>
    /// The front end's UI as it bears on the world behind it.
    /// </summary>
    public static class UIFrontEnd
    {
        /// <summary>
        /// True while a front end menu is over the world, so the camera must not be driven.
        /// </summary>
        public static bool IsBlockingWorldInput()
        {
            return FrontEnd.IsSetUp;
        }
    }
}
