/*
 * Each frame, characters with a marketing job and a room lose energy and gain mindfulness and
 * rating at rates from MarketingManager, scaled by frame time. Characters inside their target room
 * are either sent along a bar path or stopped and set idle. The loop runs on the main thread
 * without Burst because it reads GameObjects and static managers.
 */
using Unity.Collections;
using Unity.Entities;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Entities;
using static OSPublicAPI;

namespace JALTETOR
{
    public partial class ESJobMarketing : SystemBase, ISystemPauseWithGame
    {
        //COMPONENTS
        private ComponentDataFromEntity<ECRoom> _cfeRoom;


        protected override void OnCreate()
        {
            base.OnCreate();

            _cfeRoom = GetComponentDataFromEntity<ECRoom>(true);
        }

        protected override void OnUpdate()
        {
            // The lookup must be refreshed each update before it can be read in this frame.
            _cfeRoom.Update(this);

            MarketingManager marketingManager = MarketingManager.I;
            float deltaTime = Time.DeltaTime;
            float energyModifierDuringClass = MarketingManager.I.energyModifierDuringClass;

            Entities.ForEach((ref ECCharacterAttributes attributes, in ECManagedEntityRef entityRef, in ECJobMarketing job, in ECRoomOccupant roomOccupant) =>
            {
                // Being in the target room scales every rate below by energyModifierDuringClass;
                // elsewhere the factor is 1. For example, a modifier of 0.5 halves the energy
                // drain, mindfulness gain and rating gain.
                bool inTargetClass = job.targetRoom == roomOccupant.currentRoomId;
                var modifier = inTargetClass ? energyModifierDuringClass : 1f;

                // Kept for the time being as the targeting isn't quite there, so the skiing keys are still visible
                if (job.specialNeeds.HasFlag(SpecialNeedsFlags.SModNeeds))
                {
                    // This multiplies rather than replaces, so 0.5 in class with a skiing modifier
                    // of 2 gives 1.
                    modifier *= MarketingManager.I.skiingEnergyModifier;
                }

                // A character is deemed "Working Out" if they are not on their home floor AND there is no class currently visible
                EstateManager.RoomPurposeVariable typeForVariables = job.specialNeeds.IsWorkingOut() ? EstateManager.RoomPurposeVariable.WorkingOut : EstateManager.RoomPurposeVariable.OnClass;

                // A character with no GameObject or controller gets no attribute change this
                // frame, since the update below is skipped too.
                if (!entityRef.Get(out GameObject gameObject))
                {
                    return;
                }
                var characterController = gameObject.GetComponentInChildren<CharacterController>();

                if (characterController.IsNull())
                {
                    return;
                }

                // Needs to now update the target
                if (inTargetClass)
                {
                    // Only characters positioned inside the path's transform get a new target;
                    // others in the target room are halted and snapped to idle.
                    if (marketingManager.infiniteBarPath.transform.Contains(characterController.GameObjectTransform.position))
                    {
                        MarketingManager.PerformingPath performingPath = marketingManager.performingPath();

                        (bool A, bool B, bool C) paths = performingPath switch
                        {
                            MarketingManager.PerformingPath.TwoBars => (true, false, false),
                            MarketingManager.PerformingPath.ThreeBars => (true, true, false),
                            _ => (true, true, true)
                        };

                        if (paths.A)
                        {
                            characterController.SetTargetTransform(marketingManager.infiniteBarPath.transform);
                        }
                        else if (paths.B)
                        {
                            characterController.SetTargetTransform(marketingManager.infiniteBarPath.transform2);
                        }
                        else if (paths.C)
                        {
                            characterController.SetTargetTransform(marketingManager.infiniteBarPath.transform3);
                        }
                    }
                    else
                    {
                        AnimationHandler animationHandler = gameObject.GetComponentInChildren<AnimationHandler>();

                        characterController.StopMoving();

                        animationHandler.UpdateStateImmediate(CharactorStates.Idle);
                    }
                }

                // Example drain: rate 0.1, modifier 0.5, upkeep 2 and a frame of 0.02 s take 0.002
                // energy.
                attributes.Energy -= MarketingManager.I.energyPasiveDrainRate * modifier * attributes.energyUpkeepECS * deltaTime;
                // The new mindfulness is kept in a local because the rating step below must use
                // the updated value.
                float mindfulness = attributes.mindfulness + MarketingManager.I.mindfullnessPassiveRate * modifier * attributes.mindfulnessRate * deltaTime;
                attributes.mindfulness = mindfulness;

                // The class bonus applies when the special-needs flags share any flag with the
                // requirements of the working-out or on-class purpose; otherwise the factor is 1.
                var marketingBonusVariable = job.specialNeeds.HasAnyFlag(TypeToRequirementsFlags(typeForVariables)) ? MarketingManager.I.classRatingBonus : 1;

                // The gain is proportional to the current rating, so it compounds, and a rating of
                // zero stays zero. For example, rating 10, mindfulness 0.5, multiplier 2 and bonus
                // 1 give 10 × 2 × 1 = 20.
                var ratingUpdate = attributes.rating * (1 + mindfulness * MarketingManager.I.mindfullnessClassRatingMultiplier) * marketingBonusVariable;

                // Continuing the example, a passive rate of 0.01, modifier 1 and a 0.02 s frame
                // add 0.004 to the rating.
                attributes.rating += EstateOccupancyManager.marketingPassiveRate * modifier * ratingUpdate * deltaTime;
            }).WithStructuralChanges().WithoutBurst().Run();
        }
    }
}
