/*
 * Holds saved audio event bookmarks as lists of int hashes and bookmark indexes.
 */
using System.Collections.Generic;

namespace JALTETOR.Save
{
    public struct AudioEventBookmarksSaveData
    {
        public List<int> AudioEventHashes;
        public List<int> BookmarkIndexes;
    }
}
