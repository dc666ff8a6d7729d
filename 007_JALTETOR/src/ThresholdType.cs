/*
 * Comparison modes: at least, at most, exactly, and their AllBut forms.
 */
namespace JALTETOR
{
  public enum ThresholdType
  {
    AtLeast,
    AtMost,
    Exactly,
    AllButAtLeast,
    AllButAtMost,
    AllButExactly,
  }
}
