/*
 * One weighted entry: a float weight and a blittable transition.
 */
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
  public struct TransitionPick
  {
    public float Weight;
    public TransitionBlittable Transition;
  }
}
