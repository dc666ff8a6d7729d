/*
 * Schedules a parallel job over entities holding both character attributes and an environment
 * rating, with attributes writable and the rating read-only.
 */
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR
{
  public class ESHygieneCalculator : SystemBase, ISystemPauseWithGame
  {
    protected override void OnUpdate()
    {
      Entities.ForEach((ref ECCharacterAttributes attributes, in ECCharacterEnvironmentRating environmentRating) =>
        {
        }).ScheduleParallel();
    }
  }
}
