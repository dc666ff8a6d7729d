namespace JALTETOR
{
    /// <summary>
    /// The password entry screen of the front end.
    /// </summary>
    public static class PasswordMenuScreen
    {
        /// <summary>
        /// The slot of the password being typed; reset when the front end is entered.
        /// </summary>
        public static int CurrentPasswordIndex { get; set; }
    }
}
