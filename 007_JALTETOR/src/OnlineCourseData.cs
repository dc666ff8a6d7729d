/*
 * Pairs a course ID with its level for online university metadata.
 */
using BELLENO.Core.Animation;

namespace JALTETOR
{
    public struct OnlineCourseData
    {
        public int CourseLiteID;
        public int CourseLevel;
    }
}
