namespace BELLENO.Core.UI.ScrollView
{
    /// <summary>
    /// Which part of an expandable scroll view item a navigation target stands for.
    /// </summary>
    public enum FocusType
    {
        Header,
        Content,
    }
}
