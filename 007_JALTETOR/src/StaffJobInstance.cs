/*
 * Represents one staff job and decides how strongly a given staff member should take it.
 * CalculateScore builds a running sum from configured weights, fixed bonuses, distance and zone
 * terms, previous-job bonuses and the definition's scorers. When a JobScoreBreakdown is passed, it
 * records the terms as labelled entries. CanAssignStaff allows assignment only after availability,
 * radius, suitability and refusal checks pass and the score is positive. AssignStaff and
 * UnassignStaff keep Staff and StaffDrop in step with the staff's own job link, and sub-jobs
 * inherit their assigned staff from the parent job. Derived job types can override the virtual
 * room, position, suitability, completion and save members.
 */
using System;
using System.Runtime.InteropServices;
using JALTETOR.Save;
using JALTETOR.UI;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public abstract partial class StaffJobInstance
	{
		/// <summary>
		/// Entity that owns this job. ToString reports on it, UnassignStaff repopulates the staff's
		/// job entry from it, and CalculateScore compares it with the staff's assigned and previous
		/// job entities.
		/// </summary>
		public Entity Owner;

		/// <summary>
		/// UnassignStaff repopulates the staff's job entry for the owner only when this is set and
		/// the owner entity still exists.
		/// </summary>
		public bool Registered;

		/// <summary>
		/// Staff directly holding this job. When this is null on a sub-job, StaffAssigned falls
		/// back to the parent job's staff.
		/// </summary>
		public StaffInstance Staff;

		/// <summary>
		/// Secondary staff recorded by AssignToParentJob when someone already counts as assigned.
		/// At most one is kept, and UnassignStaff clears it for that staff.
		/// </summary>
		public StaffInstance StaffDrop;

		public StaffJobDefinition Definition;

		/// <summary>
		/// When set, IsAvailable reports false even for a valid job.
		/// </summary>
		private bool _complete;

		/// <summary>
		/// Time.time of the latest OnFailed call.
		/// </summary>
		private float _lastFailTime;

		public int ID { get; }

		public StaffInstance StaffAssigned
		{
			get
			{
				return this.GetStaffAssignedSubJob();
			}
		}

		/// <summary>
		/// Null for jobs outside a room, which makes IsRoomJob false and lets IsWithinRadius accept
		/// any position.
		/// </summary>
		public virtual RoomInstance RoomIn { get; }

		public virtual float3 Position { get; }

		public bool IsAvailable
		{
			get
			{
				return this.IsValid && !this._complete;
			}
		}

		public bool IsValid
		{
			get
			{
				return this.Definition != null;
			}
		}

		public bool IsRoomJob
		{
			get
			{
				return this.RoomIn != null;
			}
		}

		/// <summary>
		/// AssignStaff stores the job room's entity here.
		/// </summary>
		public Entity LastStaff { get; set; }

		public virtual string DisplayName
		{
			get
			{
				return string.Empty;
			}
		}

		public virtual QualificationDefinition Qualification
		{
			get
			{
				StaffJobDefinition definition = this.Definition;
				if (definition == null)
				{
					return null;
				}
				return definition.Qualification;
			}
		}

		/// <summary>
		/// Returns the job's own Staff first. Otherwise, for a sub-job, it returns the parent's
		/// StaffAssigned, which walks further up when the parent is also a sub-job. It returns null
		/// when neither has staff.
		/// </summary>
		private StaffInstance GetStaffAssignedSubJob()
		{
			StaffInstance result = null;
			if (this.Staff != null)
			{
				result = this.Staff;
			}
			else if (this is StaffJobInstanceSubJob && (this as StaffJobInstanceSubJob).ParentJob.StaffAssigned != null)
			{
				result = (this as StaffJobInstanceSubJob).ParentJob.StaffAssigned;
			}
			return result;
		}

		/// <summary>
		/// The checks run in order, so ToNameString is reached only for a live owner entity
		/// carrying both StaffTypeComponent and IdentityComponent. Each failed check returns its
		/// own placeholder.
		/// </summary>
		private string OwnerDebugString
		{
			get
			{
				if (this.Owner.Equals(Entity.Null))
				{
					return "<NO OWNER>";
				}
				if (!this.Owner.IsValid())
				{
					return "<INVALID STAFF>";
				}
				if (!Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.HasComponent<StaffTypeComponent>(this.Owner))
				{
					return "<MISSING TYPE>";
				}
				if (!Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.HasComponent<IdentityComponent>(this.Owner))
				{
					return "<MISSING IDENTITY>";
				}
				return this.Owner.ToNameString();
			}
		}

		public override string ToString()
		{
			return string.Concat(new string[]
			{
				"[",
				base.GetType().ToString(),
				" (ID: ",
				this.ID.ToString(),
				") (Owner: ",
				this.OwnerDebugString,
				")]"
			});
		}

		/// <summary>
		/// Adds terms to a float score in a fixed order, with one multiplication by the star factor
		/// partway through. Terms that don't apply record zero entries, and a few entries are
		/// skipped when the staff can't work in the zone. The flags change the sum: ignoreZoning
		/// treats the zone check as passed, ignoreDrop skips the definition scorers and drop
		/// prevention, and ignoreAssignment skips the unassigned penalty.
		/// </summary>
		public virtual float CalculateScore(StaffInstance staff, bool isSummerBreak, [Optional] JobScoreBreakdown breakdown, bool ignoreDrop = false, bool ignoreZoning = false, bool ignoreAssignment = false)
		{
			float score = 0f;
			bool canWorkInZone = ignoreZoning || this.CanWorkInZone(staff);
			bool assignedToRoomJob = false;
			bool applyRoomPenalty = false;
			// Decides whether the room-type penalty applies. For a normal job, it applies when the
			// staff is assigned to another job entity that lacks RoomJobComponent. For a sub-job,
			// it applies when the staff has no assigned job or that job lacks RoomJobComponent.
			if (breakdown != null)
			{
				if (!(this is StaffJobInstanceSubJob))
				{
					if (staff.AssignedJobEntity != Entity.Null && staff.AssignedJobEntity != this.Owner)
					{
						assignedToRoomJob = staff.AssignedJobEntity.Has<RoomJobComponent>(Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager);
						applyRoomPenalty = !assignedToRoomJob;
					}
				}
				else
				{
					Entity assignedJobEntity = staff.AssignedJobEntity;
					applyRoomPenalty = (assignedJobEntity == Entity.Null || !assignedJobEntity.Has<RoomJobComponent>(Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager));
				}
			}
			// Only staff allowed in this zone get the base, qualification and star terms.
			// Otherwise a zero Zone entry replaces them.
			if (canWorkInZone)
			{
				float baseScore = (float)Ccm.GetDouble(CcmDef.Jobs.Scoring.BaseJobScore.Value);
				if (breakdown != null)
				{
					breakdown.AddScore(baseScore, "ChainOfCommand");
				}
				score += baseScore;
				QualificationDefinition qualification = this.Qualification;
				QualificationInstance qualificationInstance = staff.Qualifications.GetQualificationInstance(qualification);
				// Chooses the configured qualified or unqualified weight depending on whether the
				// staff holds this job's qualification.
				float qualifiedScore = qualificationInstance.Qualified ? ((float)Ccm.GetDouble(CcmDef.Jobs.Scoring.QualifiedScorePenalty.Value)) : ((float)Ccm.GetDouble(CcmDef.Jobs.Scoring.UnqualifiedScorePenalty.Value));
				if (breakdown != null)
				{
					breakdown.AddScore(qualifiedScore, "Qualified");
				}
				score += qualifiedScore;
				float starMultiplier = 0f;
				EStaffRank currentRank = staff.Qualifications.CurrentRank;
				// Counts the enum steps above Trainee, raises the configured star multiplier to
				// that power and multiplies the score, which so far holds only the base and
				// qualification terms. For example, base 10, qualified -2, multiplier 0.5 and two
				// steps give (10 - 2) * 0.25 = 2. Trainee and below leave the score unchanged.
				if (currentRank > EStaffRank.Trainee)
				{
					int stars = currentRank - EStaffRank.Trainee;
					starMultiplier = Mathf.Pow((float)Ccm.GetDouble(CcmDef.Jobs.Scoring.StarPenaltyMultiplier.Value), (float)stars);
					if (breakdown != null)
					{
						breakdown.AddScore(starMultiplier, "Stars");
					}
					score *= starMultiplier;
				}
				// Fixed at 1, so this step leaves the score unchanged but still records an Angry
				// entry.
				float angryMultiplier = 1f;
				if (breakdown != null)
				{
					breakdown.AddScore(angryMultiplier, "Angry");
				}
				score *= angryMultiplier;
			}
			else if (breakdown != null)
			{
				breakdown.AddScore(0f, "Zone");
			}
			float willingnessScore = 0f;
			// Willingness is not computed for arachnid pack qualifications. They add 0 here and
			// receive a flat bonus further down.
			if (!(this.Qualification is ArachnidPackQualification))
			{
				float traitModifier;
				willingnessScore = staff.GetStaffWillingnessToDoJob(this.Qualification, false, out traitModifier);
				if (breakdown != null)
				{
					breakdown.AddScore(willingnessScore, "Willingness");
				}
			}
			else if (breakdown != null)
			{
				breakdown.AddScore(0f, "Willingness");
			}
			score += willingnessScore;
			// Students gain 100 during summer break and lose 100 otherwise. Other staff types add
			// nothing.
			if (isSummerBreak)
			{
				if (staff.StaffType == EStaffType.Student)
				{
					float summerBonus = 100f;
					if (breakdown != null)
					{
						breakdown.AddScore(summerBonus, "Summer");
					}
					score += summerBonus;
				}
				else if (breakdown != null)
				{
					breakdown.AddScore(0f, "Summer");
				}
			}
			else if (staff.StaffType == EStaffType.Student)
			{
				float summerPenalty = -100f;
				if (breakdown != null)
				{
					breakdown.AddScore(summerPenalty, "Summer");
				}
				score += summerPenalty;
			}
			else if (breakdown != null)
			{
				breakdown.AddScore(0f, "Summer");
			}
			// Trait matching is skipped for staff on sick leave and for lecture assistants. In
			// both cases a single zero Trait entry replaces the Complementary and Conflicting
			// entries.
			if (staff.CurrentAvailability != EStaffAvailability.SickLeave)
			{
				if (staff.StaffType != EStaffType.LectureAssistant)
				{
					if (StaffManager.GetTraitStaffMatch().IsTraitComplementary(staff.Context.TraitSet, this.Qualification.Trait))
					{
						float complementaryScore = (float)Ccm.GetDouble(CcmDef.Jobs.Scoring.TraitComplementary.Value);
						if (breakdown != null)
						{
							breakdown.AddScore(complementaryScore, "Complementary");
						}
						score += complementaryScore;
					}
					else if (breakdown != null)
					{
						breakdown.AddScore(0f, "Complementary");
					}
					if (StaffManager.GetTraitStaffMatch().IsTraitConflicting(staff.Context.TraitSet, this.Qualification.Trait))
					{
						float conflictingScore = (float)Ccm.GetDouble(CcmDef.Jobs.Scoring.TraitConflict.Value);
						if (breakdown != null)
						{
							breakdown.AddScore(conflictingScore, "Conflicting");
						}
						score += conflictingScore;
					}
					else if (breakdown != null)
					{
						breakdown.AddScore(0f, "Conflicting");
					}
				}
				else if (breakdown != null)
				{
					breakdown.AddScore(0f, "Trait");
				}
			}
			else if (breakdown != null)
			{
				breakdown.AddScore(0f, "Trait");
			}
			// A student on an AllStaff-tagged job during class time or after hours gets a flat
			// 100000. Failing that, jobs with an arachnid pack qualification get the same amount.
			// When neither applies, a zero Student entry is recorded.
			if (staff.StaffType == EStaffType.Student && this.Definition.Tags.Contains(JobTag.AllStaff) && (Base.Instance.IsStaffClassTime || staff.IsAfterHours))
			{
				float studentBonus = 100000f;
				if (breakdown != null)
				{
					breakdown.AddScore(studentBonus, "Student");
				}
				score += studentBonus;
			}
			else
			{
				if (this.Qualification is ArachnidPackQualification)
				{
					float arachnidBonus = 100000f;
					if (breakdown != null)
					{
						breakdown.AddScore(arachnidBonus, "Arachnid");
					}
					score += arachnidBonus;
				}
				else if (breakdown != null)
				{
					breakdown.AddScore(0f, "Student");
				}
			}
			// Sub-jobs add no distance or owner-zone terms.
			if (this is StaffJobInstanceSubJob)
			{
				if (breakdown != null)
				{
					breakdown.AddScore(0f, "Distance");
					breakdown.AddScore(0f, "Owner zone");
				}
			}
			else
			{
				// Zone of the first entity in the room's group, compared further down with the
				// room's own zone.
				ZoneComponent data = this.RoomIn.Group.GetEntityInGroup(0).GetData<ZoneComponent>(Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager);
				float3 position;
				// Staff already heading somewhere are measured from the midpoint of that path's
				// first and last points. An invalid path falls back to the current position.
				if (staff.InTransitionTo == null)
				{
					position = staff.Physics.Position;
				}
				else
				{
					Pathfinding.Path path = Pathfinding.Instance.GetPath(staff.InTransitionTo, this, staff.StaffType);
					if (!path.IsValid())
					{
						position = staff.Physics.Position;
					}
					else
					{
						position = (path.Points[path.Points.Length - 1].Position + path.Points[0].Position) / 2f;
					}
				}
				ZoneComponent nearestZoneComponent = ZoneRegisterSystem.Instance.GetNearestZoneComponent(Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager, position);
				float distanceScore = 0f;
				// Negative squared distance from the position, lowered by one unit in y, to the
				// nearest zone's position. For example, an offset of (3, 1, 4) after lowering
				// gives -(9 + 1 + 16) = -26. It stays 0 when no zone is found, and the score takes
				// it even when no Distance entry is recorded.
				if (nearestZoneComponent.Entity != Entity.Null)
				{
					distanceScore = -math.distancesq(new float3(position.x, position.y - 1f, position.z), nearestZoneComponent.Position);
				}
				if (canWorkInZone && breakdown != null)
				{
					breakdown.AddScore(distanceScore, "Distance");
				}
				score += distanceScore;
				// Penalises a room whose zone differs from the zone of its group's first entity.
				if (!this.RoomIn.Zoning.Zone.Equals(data.Entity))
				{
					float otherZonePenalty = -(float)Ccm.GetDouble(CcmDef.Jobs.Scoring.OtherZonePenalty.Value);
					if (canWorkInZone && breakdown != null)
					{
						breakdown.AddScore(otherZonePenalty, "Owner zone");
					}
					score += otherZonePenalty;
				}
				else if (breakdown != null)
				{
					breakdown.AddScore(0f, "Owner zone");
				}
			}
			// Declared outside the branches because the unassigned penalty further down is skipped
			// whenever a previous-job bonus was positive.
			float previousJobScore = 0f;
			if (Base.Instance.State.State == EBaseState.Tutorial)
			{
				if (breakdown != null)
				{
					breakdown.AddScore(0f, "Previous corpse job");
					breakdown.AddScore(0f, "Previous room job");
					breakdown.AddScore(0f, "Previous job");
				}
			}
			else
			{
				// At most one previous-job bonus applies, checked in order. First comes this exact
				// job (same owner entity and ID). Next, a corpse job with the same
				// StudentJobEntity and ID. Last, a job in the same room whose entity equals the
				// owner's StaffJobReferenceComponent reference.
				if (staff.PreviousJob != null)
				{
					StaffJobInstance staffJobInstance = (staff.PreviousJob as StaffJobInstanceSubJob) ?? staff.PreviousJob;
					// Shared-resource and storage-container previous jobs compare against
					// Entity.Null instead of this room.
					Entity jobRoom = (staffJobInstance is StaffJobInstanceSharedResource || staffJobInstance is StaffJobInstanceStorageContainer) ? Entity.Null : this.RoomIn.Rooming.Room;
					Entity ownerJobReference = (this.Owner == Entity.Null) ? Entity.Null : Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.GetComponentData<StaffJobReferenceComponent>(this.Owner).Reference;
					// A sub-job gets no previous-job bonus when its parent's owner is not the
					// staff's assigned job.
					if (this is StaffJobInstanceSubJob && !staff.AssignedJobEntity.Equals((this as StaffJobInstanceSubJob).ParentJob.Owner))
					{
						if (breakdown != null)
						{
							breakdown.AddScore(0f, "Previous corpse job");
							breakdown.AddScore(0f, "Previous room job");
							breakdown.AddScore(0f, "Previous job");
						}
					}
					else
					{
						if (staff.PreviousJobEntity.Equals(this.Owner) && staffJobInstance.ID == this.ID)
						{
							previousJobScore = (float)Ccm.GetDouble(CcmDef.Jobs.Scoring.PreviousJob.Value);
							if (breakdown != null)
							{
								breakdown.AddScore(previousJobScore, "Previous job");
								breakdown.AddScore(0f, "Previous corpse job");
								breakdown.AddScore(0f, "Previous room job");
							}
							score += previousJobScore;
						}
						else
						{
							if (staffJobInstance is StaffJobInstanceCorpse && this is StaffJobInstanceCorpse && (staffJobInstance as StaffJobInstanceCorpse).StudentJobEntity.Equals((this as StaffJobInstanceCorpse).StudentJobEntity) && (staffJobInstance as StaffJobInstanceCorpse).ID == this.ID)
							{
								previousJobScore = (float)Ccm.GetDouble(CcmDef.Jobs.Scoring.PreviousCorpseJob.Value);
								if (breakdown != null)
								{
									breakdown.AddScore(previousJobScore, "Previous corpse job");
									breakdown.AddScore(0f, "Previous room job");
									breakdown.AddScore(0f, "Previous job");
								}
								score += previousJobScore;
							}
							else
							{
								if (jobRoom.Equals(RoomManager.GetRoomFromJobEntity(staff.PreviousJobEntity) ?? Entity.Null) && staff.PreviousJobEntity.Equals(ownerJobReference))
								{
									previousJobScore = (float)Ccm.GetDouble(CcmDef.Jobs.Scoring.PreviousRoomJob.Value);
									if (breakdown != null)
									{
										breakdown.AddScore(previousJobScore, "Previous room job");
										breakdown.AddScore(0f, "Previous corpse job");
										breakdown.AddScore(0f, "Previous job");
									}
									score += previousJobScore;
								}
								else
								{
									if (breakdown != null)
									{
										breakdown.AddScore(0f, "Previous corpse job");
										breakdown.AddScore(0f, "Previous room job");
										breakdown.AddScore(0f, "Previous job");
									}
								}
							}
						}
					}
				}
			}
			// Bonus for staff currently performing a service idle job.
			if (staff.CurrentPerformingJob is StaffJobInstanceServiceIdle)
			{
				float idleJobScore = (float)Ccm.GetDouble(CcmDef.Jobs.Scoring.IdleJob.Value);
				if (breakdown != null)
				{
					breakdown.AddScore(idleJobScore, "Idle job");
				}
				score += idleJobScore;
			}
			else if (breakdown != null)
			{
				breakdown.AddScore(0f, "Idle job");
			}
			// Students and lecture assistants not at Apprentice, Expert or Master rank are
			// penalised on non-tutorial jobs, but only while the TideAway setting reads 1.
			bool belowApprenticeGrade = (staff.StaffType == EStaffType.Student || staff.StaffType == EStaffType.LectureAssistant) && BaseLocalStorage.GetSetting(BaseLocalStorageSettings.TideAway, 1) == 1;
			if (belowApprenticeGrade)
			{
				belowApprenticeGrade = !staff.StaffRank.IsRank(EStaffRank.Apprentice);
				belowApprenticeGrade = belowApprenticeGrade && !staff.StaffRank.IsRank(EStaffRank.Expert);
				belowApprenticeGrade = belowApprenticeGrade && !staff.StaffRank.IsRank(EStaffRank.Master);
			}
			if (belowApprenticeGrade && !(this is StaffJobInstanceTutorial))
			{
				float notApprenticePenalty = (float)Ccm.GetDouble(CcmDef.Jobs.Scoring.NotApprenticeGrade.Value);
				if (breakdown != null)
				{
					breakdown.AddScore(notApprenticePenalty, "Not Apprentice Grade Job");
				}
				score += notApprenticePenalty;
			}
			else if (breakdown != null)
			{
				breakdown.AddScore(0f, "Not Apprentice Grade Job");
			}
			if (ignoreDrop)
			{
				if (breakdown != null)
				{
					breakdown.AddScore(0f, "Drop");
				}
				if (breakdown != null)
				{
					breakdown.AddScore(0f, "Drop prevention");
				}
			}
			else
			{
				float dropScore = 0f;
				// Sums every scorer the definition lists. An empty array adds 0.
				IStaffJobScorer[] jobScorers = this.Definition.Scorers;
				for (int i = 0; i < jobScorers.Length; i++)
				{
					float scorerScore = jobScorers[i].CalculateScore(this, staff);
					dropScore += scorerScore;
				}
				if (breakdown != null)
				{
					breakdown.AddScore(dropScore, "Drop");
				}
				score += dropScore;
				// Applies only when scoring the staff already assigned here and the definition's
				// DropPrevention is nonzero. For example, a configured multiplier of 2 and
				// DropPrevention of 5 add -10.
				if (this.StaffAssigned != null && staff == this.StaffAssigned && this.Definition.DropPrevention != 0f)
				{
					float dropPreventionScore = -(float)Ccm.GetDouble(CcmDef.Jobs.Scoring.DropPenaltyMultiplier.Value) * this.Definition.DropPrevention;
					if (breakdown != null)
					{
						breakdown.AddScore(dropPreventionScore, "Drop prevention");
					}
					score += dropPreventionScore;
				}
				else if (breakdown != null)
				{
					breakdown.AddScore(0f, "Drop prevention");
				}
			}
			// The unassigned penalty applies only when no previous-job bonus was positive, ID is 1
			// and ignoreAssignment is false.
			if (previousJobScore > 0f || this.ID != 1 || ignoreAssignment)
			{
				if (breakdown != null)
				{
					breakdown.AddScore(0f, "Unassigned");
				}
			}
			else
			{
				float unassignedPenalty = -(float)Ccm.GetDouble(CcmDef.Jobs.Scoring.UnassignedPenalty.Value);
				if (breakdown != null)
				{
					breakdown.AddScore(unassignedPenalty, "Unassigned");
				}
				score += unassignedPenalty;
			}
			// Tile decay jobs earn their configured bonus for students only. Map populate jobs
			// below earn theirs for every staff type.
			if (this.Definition is TileDecayJobDefinition && staff.StaffType == EStaffType.Student)
			{
				float tileJobScore = (float)Ccm.GetDouble(CcmDef.Jobs.Scoring.TileJobScore.Value);
				if (breakdown != null)
				{
					breakdown.AddScore(tileJobScore, "Tile Job Score");
				}
				score += tileJobScore;
			}
			else if (breakdown != null)
			{
				breakdown.AddScore(0f, "Tile Job Score");
			}
			if (this.Definition is MapPopulateJobDefinition)
			{
				float mapPopulateJobScore = (float)Ccm.GetDouble(CcmDef.Jobs.Scoring.MapPopulateJobScore.Value);
				if (breakdown != null)
				{
					breakdown.AddScore(mapPopulateJobScore, "MapPopulateJob Job Score");
				}
				score += mapPopulateJobScore;
			}
			else if (breakdown != null)
			{
				breakdown.AddScore(0f, "MapPopulateJob Job Score");
			}
			// Uses the flag settled at the top of the method.
			if (applyRoomPenalty)
			{
				float roomPenalty = -(float)Ccm.GetDouble(CcmDef.Jobs.Scoring.RoomTypeEnforcement.Value);
				if (breakdown != null)
				{
					breakdown.AddScore(roomPenalty, "Room penalty");
				}
				score += roomPenalty;
			}
			else if (breakdown != null)
			{
				breakdown.AddScore(0f, "Room penalty");
			}
			return score;
		}

		/// <summary>
		/// Samples the nearest zone at the staff's position, or, for fixed-zone definitions whose
		/// room has a zone, at a point whose x and z average the room's first segment and the
		/// staff. For staff not from the campus mod on a job without a fixed zone, a nearest zone
		/// that isn't main must be the room's own zone. Otherwise, when Campuses reports
		/// IsStaffWithoutCampusModTutorialStaff, it resamples at the staff's position, and a zone
		/// mismatch falls back to whether the staff is on the main zone.
		/// </summary>
		private bool CanWorkInZone(StaffInstance staff)
		{
			bool result = true;
			ZoneRegisterSystem zoneRegister = ZoneRegisterSystem.Instance;
			ZoneComponent zoneComponent;
			zoneRegister.GetNearestZoneComponent(Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager, (this.Definition.HasFixedZone && this.RoomIn.Zoning.Zone != Entity.Null) ? (this.RoomIn.BWEntitySegments[0].Position + staff.Physics.Position) / new float3(2f, 1f, 2f) : staff.Physics.Position, out zoneComponent);
			if (!staff.IsCampusModStaff && !zoneComponent.Entity.IsNull() && !this.Definition.HasFixedZone && !zoneComponent.Entity.GetComponentData<ZoneStateComponent>(Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager).ZoneState.HasState(EZoneState.IsMain))
			{
				if (zoneComponent.Entity != this.RoomIn.Zoning.Zone)
				{
					result = false;
				}
			}
			else
			{
				if (Campuses.Instance.IsStaffWithoutCampusModTutorialStaff)
				{
					ZoneRegisterSystem staffZoneRegister = ZoneRegisterSystem.Instance;
					staffZoneRegister.GetNearestZoneComponent(Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager, staff.Physics.Position, out zoneComponent);
					if (zoneComponent.Entity != this.RoomIn.Zoning.Zone)
					{
						result = Campuses.Instance.IsStaffOnMainZone(staff.Entity);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Compares the squared distance to the room's last segment, so radiusSq must also be
		/// squared. For example, a radiusSq of 100 accepts a distance of 10. Roomless jobs always
		/// pass, with distance 0.
		/// </summary>
		public virtual bool IsWithinRadius(float3 position, float radiusSq, out float distance)
		{
			distance = float3.zero.x;
			bool result;
			if (this.RoomIn == null)
			{
				result = true;
			}
			else
			{
				BWEntitySegment bwentitySegment = this.RoomIn.BWEntitySegments[this.RoomIn.BWEntitySegments.Count - 1];
				distance = math.distancesq(bwentitySegment.Position, position);
				result = (distance <= radiusSq);
			}
			return result;
		}

		public virtual bool IsSuitable(StaffInstance staff)
		{
			return true;
		}

		/// <summary>
		/// An unavailable job, or any job during the tutorial, first cancels the player's request
		/// and ends the player request for this staff, and assignment still proceeds afterwards. A
		/// free job takes the staff as Staff and links back through AssignJobToSelf. If someone is
		/// already assigned, here or on the parent, the new staff is only noted as StaffDrop.
		/// </summary>
		public void AssignStaff(StaffInstance staff)
		{
			if (!this.IsAvailable || Base.Instance.State.State == EBaseState.Tutorial)
			{
				this.CancelPlayerRequest();
				JobTracker.Instance.EndPlayerRequestingStaff(staff, null, true, false);
			}
			if (this.StaffAssigned == null)
			{
				this.Staff = staff;
				staff.AssignJobToSelf(this);
				if (this.RoomIn != null)
				{
					this.LastStaff = this.RoomIn.Rooming.Room;
				}
				staff.IgnoreRotation = false;
			}
			else
			{
				this.AssignToParentJob(staff);
			}
		}

		private void AssignToParentJob(StaffInstance staff)
		{
			if (this.Staff == null)
			{
				if (this.StaffDrop == null)
				{
					this.StaffDrop = staff;
				}
			}
		}

		/// <summary>
		/// Releasing the assigned staff clears Staff and unlinks the staff's job. For a registered
		/// job whose owner still exists, it also repopulates the staff's job entry for that owner.
		/// Any other staff clears StaffDrop if it matches.
		/// </summary>
		public void UnassignStaff(StaffInstance staff)
		{
			if (this.StaffAssigned == null || this.StaffAssigned != staff)
			{
				if (this.StaffDrop != null && staff == this.StaffDrop)
				{
					this.StaffDrop = null;
				}
				else
				{
					if (this is StaffJobInstanceSubJob)
					{
						this.UnassignFromSubJob(staff);
					}
				}
			}
			else
			{
				staff.UnassignJobFromSelf();
				this.Staff = null;
				Entity owner = this.Owner;
				if (this.Registered && owner.Exists(Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager))
				{
					staff.StaffJobEntryPopulateJob(owner);
				}
			}
		}

		private void UnassignFromSubJob(StaffInstance staff)
		{
		}

		protected virtual void OnJobStarted()
		{
		}

		protected virtual void OnJobEnded(StaffInstance staff)
		{
		}

		/// <summary> Drops the player's staff request for this job. </summary>
		public void ClearRequest()
		{
			StaffManager.ClearJobStaffRequest(this);
		}

		/// <summary>
		/// Clears the request only if StaffManager reports one for this job. The equality flag
		/// passed is whether the definition needs staff for a corpse job. The tooltip is hidden
		/// either way.
		/// </summary>
		protected void CancelPlayerRequest()
		{
			bool doNotCheckJobEquality = StaffManager.IsStaffRequiredForCorpseJob(this.Definition);
			if (StaffManager.IsJobStaffRequested(this, doNotCheckJobEquality))
			{
				this.ClearRequest();
			}
			JobConfirmationPanel.Active.HideJobTooltipIfLastJobToComplete(this);
		}

		public virtual bool IsComplete(Entity staffEntity)
		{
			return true;
		}

		/// <summary>
		/// Outside the tutorial, completion checks the staff for a rank-up and ends any player
		/// request for them.
		/// </summary>
		private void OnJobComplete(StaffInstance staff)
		{
			if (Base.Instance.State.State != EBaseState.Tutorial)
			{
				staff.Qualifications.CheckForRankUp();
				JobTracker.Instance.EndPlayerRequestingStaff(staff, null, true, false);
			}
		}

		/// <summary>
		/// Stores the current Time.time, in seconds, as the last failure time.
		/// </summary>
		public void OnFailed()
		{
			this._lastFailTime = Time.time;
		}

		public virtual bool IsMissingStaff()
		{
			return false;
		}

		/// <summary>
		/// The cheap checks short-circuit before scoring: availability, distance within the
		/// definition's MaxRadiusSq, IsSuitable and refused jobs. Next come the quest restrictions
		/// (refusing everything while idle, or refusing this job) and specialist-only jobs. Finally
		/// a full CalculateScore, with no breakdown, must exceed 0.
		/// </summary>
		public bool CanAssignStaff(StaffInstance staff)
		{
			float distanceSq;
			bool rejected = !staff.IsAvailableForAnyJob || !this.IsWithinRadius(staff.Physics.Position, this.Definition.MaxRadiusSq, out distanceSq) || !this.IsSuitable(staff) || JobManager.RefusedJobsContains(staff, this);
			bool result;
			if (rejected)
			{
				result = false;
			}
			else
			{
				AlwaysRefusesTask questRestrictedComponentData = staff.Entity.GetQuestRestrictedComponentData<AlwaysRefusesTask>(Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager);
				bool refusesWhileIdle = questRestrictedComponentData.RefusesAll && staff.CurrentPerformingJob == null;
				result = (!refusesWhileIdle && !questRestrictedComponentData.ContainsJob(this) && !staff.SpecialistOnlyJobsContains(this) && this.CalculateScore(staff, Base.Instance.Campus.Time.SummerBreakActive, null, false, false, false) > 0f);
			}
			return result;
		}

		/// <summary>
		/// Records the runtime type name and ID. Save and Load are empty here and can be overridden
		/// by derived jobs.
		/// </summary>
		public virtual StaffJobSaveData CreateSaveData()
		{
			return new StaffJobSaveData
			{
				JobType = base.GetType().ToString(),
				ID = this.ID
			};
		}

		public virtual void Save(StaffJobSaveData saveData)
		{
		}

		public virtual void Load(StaffJobSaveData saveDataIn, CampusState campusState, DefinitionsDatabase database, ManagedEntityDictionary managedEntities, PermissiveMode permissiveMode)
		{
		}
	}
}
