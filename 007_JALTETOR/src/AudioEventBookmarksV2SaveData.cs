namespace JALTETOR
{
    /// <summary>
    /// The saved audio event bookmarks.
    /// </summary>
    public struct AudioEventBookmarksV2SaveData
    {
    }
}
