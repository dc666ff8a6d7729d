/*
 * Runs on the main thread without Burst and puts automatic door logic into the Moving state when
 * its sliding doors need no opening request and their data says movement starts next.
 */
using Unity.Entities;

namespace JALTETOR
{
    public class ESDoorLogicAutomaticSync : SystemBase
    {
        protected override void OnUpdate()
        {
            Entities
                .WithoutBurst()
                .ForEach((Entity entity, AutomaticSlidingDoorsComponent slidingDoorsComponent, ref ECDoorLogicAutomatic doorLogic) =>
                {
                    if (doorLogic.state != EDoorLogicState.Moving && slidingDoorsComponent.RequiredToOpen == 0 && ESlidingDoorData.CheckIfStartsMovingNext(ref slidingDoorsComponent.DoorData))
                    {
                        // The flag passed is true only when the sliding type is Closing.
                        doorLogic.ChangeState(EDoorLogicState.Moving, slidingDoorsComponent.slidingType == SlidingType.Closing);
                    }
                }).Run();
        }
    }
}
