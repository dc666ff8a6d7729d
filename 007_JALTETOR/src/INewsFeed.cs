/*
 * Declares a feed that exposes its pool of News items as a list.
 */
using System.Collections.Generic;

namespace JALTETOR
{
    public interface INewsFeed
    {
        List<News> NewsPool { get; }
    }
}
