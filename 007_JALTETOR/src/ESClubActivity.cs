/*
 * Counts down each club student's action timer every frame, and when it reaches zero, asks the
 * club manager to trigger the student's activity in the current room.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Entities;
using Unity.Mathematics;

#pragma warning disable 0108
#pragma warning disable 0109

namespace JALTETOR
{
  public partial class ESClubActivity : SystemBase, ISystemPauseWithGame
  {
    protected override void OnUpdate()
    {
      ClubManager clubManager = ClubManager.Instance;
      float deltaTime = Time.DeltaTime;
      BELLENO.Core.GameEvents gameEvents = BELLENO.Core.GameEvents.Instance;

      // Runs on the main thread without Burst because it calls the managed ClubManager singleton.
      Entities
        .ForEach((Entity entity,
          ECClubInfo clubInfo,
          ref ECStudent studentComponent,
          in ECManagedEntityRef managedEntityRef,
          in ECRoomOccupant roomOccupant,
          in ECActionCommonInfo activityRoomInfo) =>
        {
          // Clamped at zero so an overshoot still triggers. A timer of 0.05 with a 0.1 s frame
          // becomes 0 and fires this frame.
          studentComponent.timeBeforeActionRoutine = math.max(0.0f,
            studentComponent.timeBeforeActionRoutine - deltaTime);
          if ((double)studentComponent.timeBeforeActionRoutine != 0.0)
            return;
          clubManager.TriggerStudentActivity(in managedEntityRef, ref studentComponent, in roomOccupant, activityRoomInfo,
            clubInfo, false);
        })
        .WithoutBurst()
        .Run();
    }
  }
}
