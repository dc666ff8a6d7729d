/*
 * Drives staff breaks every frame on the main thread. Characters carrying ECStaffBreak are watched
 * until their energy falls to a high-need threshold. Once the cooldown for their
 * attributes.language has passed, or their energy sinks to a low-need level, the targets of their
 * running job are notified and an ECOnBreakComponent with a negative energy cost is added. Tuning
 * values are read through manager.NumberOfInsts on each update and reach the lambdas as captured
 * locals. Structural changes go through one end-of-simulation command buffer, so they apply only
 * after both loops have run.
 */
using JetBrains.Annotations;
using BELLENO.Core.Entities;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;

namespace JALTETOR
{
    [UsedImplicitly]
    public partial class ESStaffBreaks : SystemBase
    {

        /// <summary>
        /// Supplies the command buffer whose recorded adds, removes and creations are played back
        /// at the end of the simulation group.
        /// </summary>
        private EndSimulationEntityCommandBufferSystem _barrier;
        
        /// <summary>
        /// The lookups are created once here but go stale between frames, so OnUpdate refreshes
        /// each one before any loop reads it.
        /// </summary>
        private ComponentDataFromEntity<ECPlayerRequestWork> _cfeRequestWork;
        
        private ComponentDataFromEntity<ECPlayerRequestBreak> _cfeRequestBreak;
        
        private ComponentDataFromEntity<ECAcademicActivityParticipant> _cfeAcademic;

        private ComponentDataFromEntity<ECActionEvaluator> _cfeActionEvaluator;

        private ComponentDataFromEntity<ECAction> _cfeAction;

        private ComponentDataFromEntity<ECTrainingInfo> _cfeTrainingInfo;
        
        protected override void OnCreate()
        {
            _barrier = World.GetOrCreateSystem<EndSimulationEntityCommandBufferSystem>();
            
            _cfeRequestWork = GetComponentDataFromEntity<ECPlayerRequestWork>();
            
            _cfeRequestBreak = GetComponentDataFromEntity<ECPlayerRequestBreak>();
            
            _cfeAcademic = GetComponentDataFromEntity<ECAcademicActivityParticipant>();
            
            _cfeActionEvaluator = GetComponentDataFromEntity<ECActionEvaluator>();

            _cfeAction = GetComponentDataFromEntity<ECAction>();

            _cfeTrainingInfo = GetComponentDataFromEntity<ECTrainingInfo>();
        }

        protected override void OnUpdate()
        {
            // Elapsed seconds as a float. This value is written to breakRequestFirstTimestamp and
            // compared against the cooldown.
            var time = (float) Time.ElapsedTime;
            
            _cfeRequestWork.Update(this);
            
            _cfeRequestBreak.Update(this);
            
            _cfeAcademic.Update(this);
            
            _cfeActionEvaluator.Update(this);
            
            _cfeAction.Update(this);
            
            _cfeTrainingInfo.Update(this);

            // Without an ECGameTime singleton the whole update is skipped, so nothing changes on
            // breaks until one exists.
            if (!gameManager.TryGetSingleton(out ECGameTime gameTime))
            {
                return;
            }

            StaffBreaksManager staffBreaksManager = new StaffBreaksManager(gameTime.SessionStartTime);

            float requestTimeOut = manager.NumberOfInsts(LALKeyStaffBreakValues.REQUEST_TIMEOUT);

            // One buffer is shared by both loops. A removal recorded in the first loop does not
            // hide that entity from the second loop in the same frame.
            EntityCommandBuffer commandBuffer = _barrier.CreateCommandBuffer();

            // Entities.ForEach lambdas may capture locals but not system fields, so the lookups
            // and settings are copied into locals here.
            ComponentDataFromEntity<ECPlayerRequestWork> playerRequestWorkComponents = _cfeRequestWork;
            ComponentDataFromEntity<ECAcademicActivityParticipant> academicParticipantComponents = _cfeAcademic;
            ComponentDataFromEntity<ECActionEvaluator> actionEvaluatorComponents = _cfeActionEvaluator;
            ComponentDataFromEntity<ECAction> actionComponents = _cfeAction;

            RoomType staffRoomType = RoomType.StaffRoom;
            float minimumBreakTime = manager.NumberOfInsts(LALKeyStaffBreakValues.MINIMUM_BREAK_TIME);
            float maximumBreakTime = manager.NumberOfInsts(LALKeyStaffBreakValues.MAXIMUM_BREAK_TIME);
            float highNeed = manager.NumberOfInsts(LALKeyStaffBreakValues.HIGH_NEED);
            float energyRecover = manager.NumberOfInsts(LALKeyStaffBreakValues.ENERGY_RECOVER);
            float lowNeed = manager.NumberOfInsts(LALKeyStaffBreakValues.LOW_NEED);
            float breakCooldownTime = manager.NumberOfInsts(LALKeyStaffBreakValues.BREAK_COOLDOWN_TIME);

            // WithoutBurst and Run keep this loop on the main thread, which the managed calls
            // inside it need.
            Entities.WithoutBurst().ForEach((Entity entity, ref ECStaffBreak staffBreak, ref ECPlayerRequestBreak requestBreak, in ECManagedEntityRef managedEntityRef) =>
            {

                // The handle reaches the managed object only when this ID check passes.
                // ECStaffBreak is removed either way.
                if (SM.IsValid(managedEntityRef.ID) == true)
                {
                    SM.GetManaged(managedEntityRef.ID)?.modify(staffBreak.staffBreakOnBreak);
                }
                
                commandBuffer.RemoveComponent<ECStaffBreak>(entity);
            }).Run();

            Entities.WithoutBurst().ForEach((Entity entity, ref ECStaffBreak staffBreak, ref ECCharacterAttributes attributes, in ECRoomOccupant roomOccupant) =>
            {
                // A character at full energy, or one outside a staff room, stops being tracked at
                // once, even in the middle of a break.
                if (attributes.currentEnergy >= attributes.maximumEnergy
                    || roomOccupant.currentRoomType != staffRoomType)
                {
                    commandBuffer.RemoveComponent<ECStaffBreak>(entity);
                    return;
                }

                // A timestamp of -1 marks a break that has not been requested yet. For example,
                // with maximumEnergy 100 and highNeed 0.3, the request starts at energy 30 or
                // below.
                if (staffBreak.breakRequestFirstTimestamp == -1)
                {
                    if (attributes.currentEnergy <= highNeed * attributes.maximumEnergy)
                    {
                        staffBreak.breakRequestFirstTimestamp = time;
                        staffBreak.breakLengthCached = staffBreaksManager.BreakLength(attributes.language, minimumBreakTime, maximumBreakTime);
                        // The recovered fraction is scaled to absolute energy, and lowNeed is
                        // cached the same way; with lowNeed 0.1 and maximum 100 the threshold is
                        // 10.
                        staffBreak.energyRecoverCached = staffBreaksManager.EnergyRecovered(energyRecover, attributes.maximumEnergy) * attributes.maximumEnergy;
                        staffBreak.lowNeedEnergyCached = attributes.maximumEnergy * lowNeed;
                    }
                    // Returns even after caching, so a break can begin no earlier than the next
                    // update.
                    return;
                }

                // A null handle means no break has started yet. Either the cooldown since this
                // language's last break has passed, or the energy is already at or below the
                // cached low-need level.
                if (staffBreak.staffBreakOnBreak == Entity.Null && (time  > staffBreaksManager.LastBreakTime(attributes.language) + breakCooldownTime || attributes.currentEnergy <= staffBreak.lowNeedEnergyCached))
                {
                    // Only the first matching kind of running job is notified: an evaluated
                    // action, then an academic activity, then a player work request.
                    if (actionEvaluatorComponents.TryGetComponent(attributes.runningJob, out ECActionEvaluator actionEvaluator) == true)
                    {
                        if (actionComponents.TryGetComponent(actionEvaluator.evaluatedEntity, out ECAction action) == true)
                        {
                            commandBuffer.AddComponent(action.Target, new ECNotificationAvailableComponent
                            {
                                resolverEntity = entity,
                            });
                            
                        }
                    }
                    else if(academicParticipantComponents.TryGetComponent(attributes.runningJob, out ECAcademicActivityParticipant targetAcademic) == true)
                    {
                        if (targetAcademic.targetAreaEntity != Entity.Null)
                        {
                            // For academic jobs a separate requester entity carrying
                            // ECPlayerRequestWork is made, and the notification names it as the
                            // resolver instead of the character.
                            Entity requester = commandBuffer.CreateEntity();
                            commandBuffer.AddComponent(requester, new ECPlayerRequestWork
                            {
                                entityActionEvaluator = entity,
                            });
                            commandBuffer.AddComponent(targetAcademic.targetAreaEntity, new ECNotificationAvailableComponent
                             {
                                 resolverEntity = requester,
                             });
                            
                        }                        
                    }
                    else if(playerRequestWorkComponents.TryGetComponent(attributes.runningJob, out ECPlayerRequestWork playerRequestWork) == true)
                    {
                        // Both the previous owner and the target are notified, each only if it is
                        // not null.
                        if (playerRequestWork.lastOwner != Entity.Null)
                        {
                            commandBuffer.AddComponent(playerRequestWork.lastOwner, new ECNotificationAvailableComponent
                            {
                                resolverEntity = entity,
                            });
                        }
                        if (playerRequestWork.targetEntity != Entity.Null)
                        {
                            commandBuffer.AddComponent(playerRequestWork.targetEntity, new ECNotificationAvailableComponent
                            {
                                resolverEntity = entity,
                            });
                        }
                    }
                    
                    // Stamping the time here restarts the cooldown for every character that shares
                    // this language.
                    staffBreaksManager.UpdateLastBreakTime(attributes.language, time);
                    
                    commandBuffer.RemoveComponent<ECPlayerRequestWork>(attributes.runningJob);
                    // The cost is negative so that energy rises. Recovering 50 over a length of 10
                    // gives -5 per second.
                    commandBuffer.AddComponent(entity, new ECOnBreakComponent
                    {
                        energyCostPerSecondAtBreak = -staffBreak.energyRecoverCached / staffBreak.breakLengthCached,
                        volunteerSpawned =  false
                    });
                    
                    // The handle is a deferred command buffer entity. It is stored through the
                    // buffer, so it is remapped on playback and the first loop can hand it on.
                    staffBreak.staffBreakOnBreak = commandBuffer.CreateEntity();
                    // While ECStaffBreak stays on the entity, the now non-null handle keeps this
                    // branch from firing again on later updates.
                    commandBuffer.SetComponent(entity, staffBreak);
                    // The new handle entity records which character triggered it.
                    commandBuffer.AddComponent(staffBreak.staffBreakOnBreak, new ECICEDeemedUnworthyComponent
                    {
                        triggeredBy = entity,
                    });
                    
                }
            }).Run();
            
        }
    }
}
