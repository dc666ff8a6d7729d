namespace JALTETOR
{
    /// <summary>
    /// The button a challenge-complete popup was closed with, handed to the popup's response.
    /// </summary>
    public enum QuitButtonResult
    {
        Quit,
        Retry,
        Exit,
    }
}
