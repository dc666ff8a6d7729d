/*
 * Saved objective for a plot: two IDs and a built-up flag.
 */
using System;

namespace JALTETOR
{
  public struct PlotObjectiveSaveData
  {
    public Int32 ID;
    public Int32 ObjectiveID;
    public Boolean ObjectiveBuiltup;
	}
}
