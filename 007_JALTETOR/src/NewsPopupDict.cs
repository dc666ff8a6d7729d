namespace JALTETOR
{
    /// <summary>
    /// News popups by key.
    /// </summary>
    public class NewsPopupDict
    {
    }
}
