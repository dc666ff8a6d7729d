/*
 * Build pass whose private Rebuild works on a landscape together with one of its partitions.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
public class LandscapeBuildPassDebug : LandscapeBuildPass
{
  protected override void RunPass(List<UnityEngine.CombineInstance> combineInstances) { }
  private void Rebuild(Landscape landscape, LandscapePartition partition) { }
}
}
