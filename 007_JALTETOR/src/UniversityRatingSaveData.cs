/*
 * Saved university rating data: a list of per-course influencer entries.
 */
using System.Collections.Generic;

namespace JALTETOR
{
  public struct UniversityRatingSaveData
  {
    public List<CourseUniversityRatingSaveData> CourseInfluencers;
  }
}
