/*
 * Runs fires on flammable items: starting them, putting them out, exploding them and restoring
 * burning state from a save. Most entity work is queued with EnqueueAction on the begin or end
 * simulation group, so it runs later in the frame than the call that queued it. Static handlers
 * reach the single instance through _instance. The instance's dictionary of looping fire emitters
 * is filled when an item starts burning and is emptied per entity when that item is extinguished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using I2.Loc;
using BELLENO.Core;
using BELLENO.Core.Audio;
using BELLENO.Core.Entities;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using JALTETOR.StaffJobEvents;
using BELLENO.Core.Input;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.Rendering;

namespace JALTETOR
{
	public partial class FlammableManager : IGameSystem
	{
		/// <summary>
		/// One looping fire emitter per burning entity; OnSetFlammableBurningInternal adds entries
		/// and OnExtinguished disposes and removes them.
		/// </summary>
		private Dictionary<Entity, AudioEmitter> _entityLoopingAudioEmitters;

		/// <summary>
		/// Puts out every flammable item that is on fire and disables its ECPFlammable through a
		/// command buffer. The buffer uses the persistent allocator because it outlives this method
		/// and is disposed only inside the queued action.
		/// </summary>
		public void Destroy()
		{
			EntityCommandBuffer commandBuffer = new EntityCommandBuffer(Allocator.Persistent);
			Entities
				.WithAll<ECPFlammable>()
				.WithNone<ECPCleanupEntity>()
				.ForEach((Entity entity, in GameItemInstance itemInstance, in ECPFlammable flammableComponent) =>
				{
					// Items in any other state are left untouched.
					if (flammableComponent.State != FlammableState.Fire)
					{
						return;
					}
					OnExtinguished(new FlammableEvent.Extinguished(entity, itemInstance, flammableComponent));
					commandBuffer.SetComponentEnabled<ECPFlammable>(entity, false);
				}).WithoutBurst().Run();
			// Playback is queued after the extinguish actions, so they still see ECPFlammable.
			CachedSystemGroups.EndSimulationGroup.EnqueueAction(_ =>
			{
				commandBuffer.Playback(EntityManager);
				commandBuffer.Dispose();
			});
		}
		
		/// <summary>
		/// Returns false with a default ECPFlammable when the entity has no GameItemInstance;
		/// otherwise reads ECPFlammable from the item's entity and returns true.
		/// </summary>
		private static bool TryGetFlammableComponent(Entity entity, out GameItemInstance item, out ECPFlammable flammableComponent)
		{
			if (!TryGetComponent<GameItemInstance>(entity, out item))
			{
				flammableComponent = default(ECPFlammable);
				return false;
			}
			flammableComponent = item.Entity.GetComponent<ECPFlammable>();
			return true;
		}
		
		private static void OnMaintenanceNonFunctional(StaffJobEvents.Item.MaintenanceNotFunctional e)
		{
			if (!TryGetFlammableComponent(e.EntityItemComponent.Entity, out var item, out var flammableComponent))
			{
				return;
			}
			// An item already on fire is skipped, so the fire start below runs only once per fire.
			if (flammableComponent.State == FlammableState.Fire)
			{
				return;
			}
			OnFire(new FlammableEvent.OnFire(e.EntityItemComponent.Entity, item, flammableComponent, FireType.Getting));
		}

		/// <summary>
		/// Marks the item burning in BurningItemsManager, then does three things. At the start of
		/// the next simulation it sets up a burning overlay for each provider that has fire damage.
		/// It cancels delayed use effects that share a fire condition with the item's owned
		/// flammables. At the end of simulation it spawns a red marker if the item is still
		/// flammable.
		/// </summary>
		private static void OnFire(FlammableEvent.OnFire e)
		{
			var burningComponent = CachedEntityManager.m_em.DefaultWorld.GetExistingSystemManaged<BurningItemsManager>();
			burningComponent.OnSetFlammableBurning(e.EntityItemComponent.Entity, e.FlammableComponent, true);

			{
				var emitterItemEntity = e.EntityItemComponent.Entity;
				var emitterItem = e.EntityItemComponent;
				var emitterItemFlammable = e.FlammableComponent;

				CachedSystemGroups.BeginSimulationGroup.EnqueueAction(em =>
				{
					bool shouldCheckBegin = false;

					// The states are collected here and added to buffers after the query, so the
					// query itself never adds buffers.
					List<Item.BurningState> providers = new();
					Entities.WithAll<ECPProvider>().ForEach((Entity entity, int entityInQueryIndex, in ECPProvider provider) =>
					{
						// Only providers that check the FireDamage stat get an overlay; the rest
						// are skipped.
						if (!provider.Check(CPStatValue.FireDamage))
						{
							return;
						}

						Item.BurningState itemState = default;
						itemState.OverlayEntity = entity;

						string overlaySfxId = string.Empty;
						Entity entityInstance = entityInQueryIndex >= 0 ? provider.EntityInstance.Value : Entity.Null;
						// Only a provider instance with ECPStaticFireEntity supplies the burning
						// entity and an overlay sound id; otherwise BurningEntity stays default
						// and no overlay sound is added.
						if (entityInstance != Entity.Null && entityInstance.TryGetComponentData(out ECPStaticFireEntity staticFireEntity))
						{
							itemState.BurningEntity = staticFireEntity.EmitterEntity;
							ref var def = ref staticFireEntity.Emitters.Value.Value[staticFireEntity.EntityType];
							def.If.Run(entity, entityInstance);
							overlaySfxId = def.AudioId;
						}

						// The first FlammableData rule with a matching ProviderId sets Range. If
						// no rule matches, Range stays 0, and the emitter parameter and the
						// published event both carry 0.
						foreach (var rule in DataObject.Get.ItemsData.FlammableData)
						{
							if (rule.Key.ProviderId == provider.ProviderId)
							{
								itemState.Range = rule.Value;
								break;
							}
						}
						itemState.LifeStateFilteringEnabled = GameFeatureSettings.IsEnabled(GameFeatureSettings.Feature.DormitoryWarning);

						itemState.Overlay = new ECPOverlay(entity, "4762593db53025f44bd15d4246c305b0", providerPosition: true, providerOwner: true);
						// The emitter is created with no event id and carries sounds only through
						// the AddSound calls below.
						var audioEmitter = new AudioEmitter(eventId: null, gameItemInstance: emitterItem, overlay: itemState.Overlay, castsShadow: false);
						audioEmitter.Parameters.Set(ParameterId.FireDamageRadius, itemState.Range);
						audioEmitter.Start();
						itemState.Overlay.AudioEmitter = audioEmitter;
						itemState.OverlayType = StaticFireSystem.Type.FireSafetyType;
						itemState.BurningOwner = emitterItemEntity;
						if (!string.IsNullOrEmpty(overlaySfxId))
						{
							audioEmitter.AddSound(overlaySfxId);
						}
						if (!string.IsNullOrEmpty(emitterItemFlammable.FireLoopingSoundEvent))
						{
							audioEmitter.AddSound(emitterItemFlammable.FireLoopingSoundEvent);
						}

						StaticFireSystem.Events.ItemBurningEvent itemBurningEvent = default;
						itemBurningEvent.BurningEntity = itemState.BurningEntity;
						itemBurningEvent.Type = itemState.OverlayType;
						itemBurningEvent.Position = provider.ProviderPosition;
						itemBurningEvent.Range = itemState.Range;
						CommandBus.Publish(itemBurningEvent);

						if (entityInQueryIndex >= 0)
						{
							FireFightingEvents.Overlay.FireFightingOverlayActive overlayEvent = default;
							overlayEvent.Entity = provider.ProviderOwnerEntity;
							overlayEvent.IsActive = itemState.Overlay != null && !itemState.Overlay.IsDestroyed;
							CommandBus.Publish(overlayEvent);
						}
						providers.Add(itemState);
						shouldCheckBegin = true;
					}).WithoutBurst().Run();

					// Each collected state is added as an Item.BurningState buffer element on its
					// own overlay entity.
					foreach (var burning in providers)
					{
						CachedEntityCommandBuffer.m2.AddBuffer<Item.BurningState>(burning.OverlayEntity).Add(burning);
					}

					// CheckBegin is published once for the burning item, and only if at least one
					// provider qualified.
					if (shouldCheckBegin)
					{
						FireFightingEvents.Overlay.CheckBegin cbe = default;
						cbe.Entity = emitterItemEntity;
						CommandBus.Publish(cbe);
					}
				});
			}
			// For each flammable entity owned by the burning item, this walks all use-effect
			// entities. index counts every visited effect, matching or not, so Cancel receives its
			// position in that walk; a match on the third effect visited gives Cancel(2).
			Entities
				.WithAll<ECPFlammable>()
				.WithNone<ECPCleanupEntity>()
				.ForEach(delegate(Entity entity, in ECPItemOwner itemOwner, ECPFireCondition fireCondition)
				{
					if (itemOwner.ItemEntity != e.EntityItemComponent.Entity)
					{
						return;
					}
					int index = 0;
					Entities
						.WithAll<ECPUseEffect>()
						.ForEach(delegate(in ECPUseEffect _, in ECPFireCondition effectFireCondition, in ECPUseEffectDelayedState state)
						{
							if (effectFireCondition.Index == fireCondition.Index)
							{
								e.Cancel(index);
							}
							index++;
						}).WithoutBurst().Run();
				}).WithoutBurst().Run();
			// The marker is spawned only if the burning entity still passes the flammable query
			// and still has ECPFlammable when the queued action runs.
			CachedSystemGroups.EndSimulationGroup.EnqueueAction(em =>
			{
				Entities
					.WithAll<ECPFlammable>()
					.WithNone<ECPCleanupEntity>()
					.ForEach((Entity entity) =>
					{
						if (e.EntityItemComponent.Entity != entity)
						{
							return;
						}
						if (!em.HasComponent<ECPFlammable>(entity))
						{
							return;
						}
						SpawnRedMarker(e);
					}).WithoutBurst().Run();
			});
		}

		/// <summary>
		/// Wreckage is spawned first because its instance, or default when none spawns, is passed
		/// to the sound step for the voice-over emitter.
		/// </summary>
		private static void OnExploded(FlammableEvent.Exploded e)
		{
			using EntityCommandBuffer commandBuffer = new EntityCommandBuffer(Allocator.Temp);
			SpawnWreckage(e.EntityItemComponent, e.FlammableComponent, out GameItemInstance wreckageItem);
			// Debris spawns when the roll is at or below WreckageChance; a chance of 0.3 lets
			// about 30% of explosions drop debris.
			if (UnityEngine.Random.value <= e.WreckageChance)
			{
				SpawnDebris(e.EntityItemComponent, e.FlammableComponent);
			}
			TriggerExplosionVFX(e.EntityItemComponent, e.FlammableComponent);
			TriggerExplosionSFX(e.EntityItemComponent, e.FlammableComponent, wreckageItem);
			TeleportCharacters(e.EntityItemComponent, e.FlammableComponent);
			commandBuffer.Playback(EntityManager);
		}

		/// <summary>
		/// wreckageItem stays default when the chance is 0 or less or when the roll fails.
		/// </summary>
		private static void SpawnWreckage(GameItemInstance item, ECPFlammable flammableComponent, out GameItemInstance wreckageItem)
		{
			wreckageItem = default(GameItemInstance);
			if (flammableComponent.ChanceToSpawnWreckage <= 0f)
			{
				return;
			}
			float spawnChance = flammableComponent.ChanceToSpawnWreckage;
			// Low-quality items halve the chance when enabled: 0.6 becomes 0.3, so a roll of 0.45
			// spawns nothing.
			if (flammableComponent.LowQualitySpawnEnabled && item.GetComponent<ECPQualityLevel>().Level == QualityLevels.QualityLevel.Low)
			{
				spawnChance = flammableComponent.ChanceToSpawnWreckage / 2f;
			}
			float rolledValue = UnityEngine.Random.value;
			if (rolledValue > spawnChance)
			{
				Log.Info($"SpawnWreckage not spawned since value '{rolledValue}' was above required '{spawnChance}'.");
				return;
			}
			var itemData = DataObject.Get.ItemsData.Get(flammableComponent.WreckageItemId);
			// The wreckage is given ECPIllegalItem as it is created.
			itemData.CreateItemInstance(out wreckageItem, (ref FirmlyTypedUnsafeIndex<Entity, AEntityItemComponent> comps) => comps.AddComponent<ECPIllegalItem>());
			float3 pos = CachedTransform.GetWorldPositionFor(item);
			quaternion rot = CachedTransform.GetWorldRotationFor(item);
			// The override changes only the position; rotation always comes from the exploded
			// item.
			if (flammableComponent.OurLocationOverrideTransform != null)
			{
				pos = flammableComponent.OurLocationOverrideTransform.position;
			}
			CachedTransform.Set(wreckageItem, pos, rot);
			ItemToPlacedItem(wreckageItem);
			Log.Info($"Spawned {DataObject.Get.ItemsData.Get(flammableComponent.WreckageItemId).JobName} Wreckage to replace {DataObject.Get.ItemsData.Get(item.Id).JobName}");
		}

		/// <summary>
		/// Creates the debris item at the exploded item's position with an x offset, then, if
		/// snapping is on, records its placement on the nearest ledge.
		/// </summary>
		private static unsafe void SpawnDebris(GameItemInstance item, ECPFlammable flammableComponent)
		{
			var itemData = DataObject.Get.ItemsData.Get(flammableComponent.DebrisItemId, true);
			itemData.CreateItemInstance(out var debrisItem);
			float3 xyz = CachedTransform.GetWorldPositionFor(item);
			// DropHeight sets the x extent and z is 0. With DropHeight 2 the x offset is drawn
			// from -2 to 2, and the z range of -0 to 0 leaves z unchanged.
			Vector3 vector = new Vector3(debrisItem.Entity.GetComponent<ECPDebrisFallEffect>().DropHeight, 0f, 0f);
			xyz.x += UnityEngine.Random.Range(-vector.x, vector.x);
			xyz.z += UnityEngine.Random.Range(-vector.z, vector.z);
			CachedTransform.Set(debrisItem, xyz);
			if (CPItemsPlaceItemExtensions.IsPlacementSnapEnabled)
			{
				float3 worldPositionFor = CachedTransform.GetWorldPositionFor(debrisItem);
				// When no grid is found the ledge is cleared. Placement is then recorded only if a
				// ledge pointer exists and the shared buffer is created.
				if (!CPItemsPlaceItemExtensions.GetNearestGridForItem(debrisItem, worldPositionFor, out var _, out var ledge))
				{
					ledge = null;
				}
				if (ledge.HasValue)
				{
					ECPSurfaceInfo value = ledge.GetValueOrDefault();
					Ledge* ptr = value.ptrToLedge;
					if (ptr != null)
					{
						EntityCommandBuffer buffer = CPItemsPlaceItemExtensions.Buffer;
						if (buffer.IsCreated)
						{
							value.SetPlacedOntoSurfaceInfo(buffer, debrisItem, *ptr);
						}
					}
				}
			}
			Log.Info($"Spawned {DataObject.Get.ItemsData.Get(debrisItem.Id).JobName} for {DataObject.Get.ItemsData.Get(item.Id).JobName}");
		}

		/// <summary>
		/// The prefab loads asynchronously, so positioning and registration happen in the
		/// completion callback, after this method returns.
		/// </summary>
		private static void TriggerExplosionVFX(GameItemInstance item, ECPFlammable flammableComponent)
		{
			Addressables.InstantiateAsync(flammableComponent.ExplosionVFX).Completed += delegate(AsyncOperationHandle<GameObject> handle)
			{
				if (handle.Result == null)
				{
					return;
				}
				VFXManager.VFXParameters vFXParameters = VFXManager.GetVFXParameters(handle.Result);
				if (vFXParameters != null)
				{
					vFXParameters.PassPosData.SetData(flammableComponent.OurTransform.position);
					vFXParameters.PassPosData.PreWarmSeconds = vFXParameters.PreWarmSeconds;
					VFXManager.RegisterVFX(vFXParameters, handle.Result);
				}
				else
				{
					// An instance without VFX parameters is not registered and is destroyed after
					// two seconds.
					UnityEngine.Object.Destroy(handle.Result, 2f);
					Log.Warning($"No VFX Parameter component was found for {handle.Result.name}, destroying after delay of 2 seconds");
				}
			};
		}

		/// <summary>
		/// Each non-empty event id gets an emitter that is destroyed right after creation. The
		/// voice-over emitter is tied to the wreckage instance, which is default when no wreckage
		/// spawned.
		/// </summary>
		private static void TriggerExplosionSFX(GameItemInstance item, ECPFlammable flammableComponent, GameItemInstance wreckageItem)
		{
			if (!string.IsNullOrEmpty(flammableComponent.ExplosionEventId))
			{
				new AudioEmitter(flammableComponent.ExplosionEventId, item).Destroy();
			}
			if (!string.IsNullOrEmpty(flammableComponent.ExplosionVOEventId))
			{
				new AudioEmitter(flammableComponent.ExplosionVOEventId, wreckageItem).Destroy();
			}
		}

		/// <summary>
		/// Walks every character that has reserved a spot on the exploded item.
		/// </summary>
		private static void TeleportCharacters(GameItemInstance item, ECPFlammable flammableComponent)
		{
			Entities.WithAll<ECPCharacter>().ForEach((Entity entity) =>
			{
				ECPIsInState characterState = entity.GetComponent<ECPIsInState>();
				// Only the first seated character in this pass takes this branch. The flag is a
				// captured variable, so later seated characters fall to the else branch.
				if (characterState.State == CurrentStateValue.ECP_CHARACTERSTATE_SITTING_DOWN && characterState.ReservedSpot.Item == item.Entity && !flammableComponent.WasToiletExploded)
				{
					flammableComponent.WasToiletExploded = true;
					DataObject.Get.ItemsData.Get(flammableComponent.WreckageItemId).CreateItemInstance(out var wreckageItem);
					float3 _position = item.GetComponent<ECPTransform>().Position;
					Quaternion _rotation = item.GetComponent<ECPTransform>().Rotation;
					wreckageItem.GetComponent<ECPTransform>().SetPositionRotation(_position, _rotation);
					ItemToPlacedItem(wreckageItem);
					// The first Unity object of the exploded item is destroyed once its wreckage
					// is placed.
					UnityEngine.Object.Destroy(item.UnityObjects.Value.Value[0]);
				}
				else if (characterState.State != CurrentStateValue.ECP_CHARACTERSTATE_IN_VEHICLE && characterState.ReservedSpot.Item == item.Entity)
				{
					ECPNavMeshAgent navMeshAgent = entity.GetComponent<ECPNavMeshAgent>();
					// If no random location is found, the character keeps its current target.
					if (RandomLocationAroundPoint(item.GetComponent<ECPTransform>().Position, out var position))
					{
						navMeshAgent.SetTargetPosition(position);
						Log.Info($"Reacquired new pathing from teleportation.");
					}
				}
			}).WithoutBurst().Run();
		}

		/// <summary>
		/// Clears the item's burning flag in BurningItemsManager. At the end of simulation it
		/// removes the FireIdle VFX and the red marker, and disposes the cached looping emitter.
		/// </summary>
		private static void OnExtinguished(FlammableEvent.Extinguished e)
		{
			CachedEntityManager.m_em.DefaultWorld.GetExistingSystemManaged<BurningItemsManager>()
				.OnSetFlammableBurning(e.EntityItemComponent.Entity, e.FlammableComponent, false);
			CachedSystemGroups.EndSimulationGroup.EnqueueAction(em =>
			{
				VFXManager.RemovePersistentVFX(e.FlammableComponent.OurTransform, "FireIdle");
				Entities
					.WithAll<ECPFlammable>()
					.WithNone<ECPCleanupEntity>()
					.ForEach((Entity entity) =>
					{
						if (e.EntityItemComponent.Entity != entity)
						{
							return;
						}
						if (!em.HasComponent<ECPFlammable>(entity))
						{
							return;
						}
						SpawnRemoveRedMarker(e);
					}).WithoutBurst().Run();
				// The cached emitter is disposed and removed only when the item has a looping
				// sound event set.
				if (!string.IsNullOrEmpty(e.FlammableComponent.FireLoopingSoundEvent))
				{
					Entities.WithAll<ECPFlammable>().WithNone<ECPCleanupEntity>().ForEach(delegate(Entity entity)
					{
						if (e.EntityItemComponent.Entity != entity)
						{
							return;
						}
						if (!em.HasComponent<ECPFlammable>(entity))
						{
							return;
						}
						if (_instance._entityLoopingAudioEmitters.TryGetValue(entity, out var value))
						{
							// The empty using block exists only to dispose the emitter.
							using (value)
							{
							}
							_instance._entityLoopingAudioEmitters.Remove(entity);
						}
					}).WithoutBurst().Run();
				}
			});
		}

		/// <summary>
		/// Does nothing while AllowFires is off; otherwise it defers to the end of simulation and
		/// reads ECPFlammable through the entity's GameItemInstance.
		/// </summary>
		public static void RestoreFromSaveBurningItem(Entity flammableEntity, bool bIsBurning)
		{
			if (!GameFeatureSettings.IsEnabled(GameFeatureSettings.Feature.AllowFires))
			{
				return;
			}
			CachedSystemGroups.EndSimulationGroup.EnqueueAction(_ =>
			{
				OnSetFlammableBurning(flammableEntity, flammableEntity.GetComponent<GameItemInstance>().Entity.GetComponent<ECPFlammable>(), bIsBurning);
			});
		}

		private static void OnSetFlammableBurning(Entity flammableEntity, ECPFlammable ecpFlammable, bool bIsBurning)
		{
			// Burning state is not applied while in the main menu.
			if (DataObject.Get.GameState.IsInMainMenu)
			{
				return;
			}
			_instance.OnSetFlammableBurningInternal(flammableEntity, ecpFlammable, bIsBurning);
		}

		private void OnSetFlammableBurningInternal(Entity flammableEntity, ECPFlammable ecpFlammable, bool bIsBurning)
		{
			Transform component = ecpFlammable.GetComponent<Transform>();
			if (bIsBurning)
			{
				// The TryGetValue guard keeps one emitter per entity across repeated burning
				// calls; the VFX calls below still run on every call.
				if (!_entityLoopingAudioEmitters.TryGetValue(flammableEntity, out var value))
				{
					value = new AudioEmitter(ecpFlammable.FireLoopingSoundEvent, flammableEntity);
					value.Start();
					_entityLoopingAudioEmitters.Add(flammableEntity, value);
				}
				VFXManager.CreatePersistentVFX("FireIdle", component, "fire_effect");
				VFXManager.AddPersistentFlameLight("FireIdle", component);
			}
			else
			{
				// Turning burning off here removes only the VFX; the looping emitter stays cached
				// until OnExtinguished disposes it.
				VFXManager.RemovePersistentVFX(component, "FireIdle");
			}
		}
	}
}
