/*
 * Defines serializable trigger definitions and the runtime triggers they create. Each concrete
 * definition holds its own tuning fields and, through Create, pairs itself with a collection to
 * build its nested implementation. The manager polls ReadyToFire on these triggers. Definitions
 * deriving from the probability base can roll a percentage chance. The TannoyTrigger base keeps
 * the definition, collection and audio event, and derives its general/specific status and sort
 * order from the definition's DefType. The generic layer exposes the definition under its concrete
 * type.
 */
using System;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	/// <summary>
	/// Base for definitions that can fire by chance; Probability is a whole-number percentage.
	/// </summary>
	[Serializable]
	public abstract class TannoyTriggerWithProbabilityDefinition : TannoyTriggerDefinition
	{
		public int Probability;

		public bool Chance()
		{
			// Range over ints returns 0–99, so Probability 30 passes on 30 of 100 values; 0 or
			// less never passes, and 100 or more always passes.
			return UnityEngine.Random.Range(0, 100) < this.Probability;
		}
	}

	public partial class TannoyTrigger_ClassStart : TannoyTriggerWithProbabilityDefinition
	{
		/// <summary>
		/// The manager's AddCollection calls Create each time the collection is (re)added, so each
		/// call yields a fresh, separate trigger instance.
		/// </summary>
		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_ClassStart.TannoyTrigger_ClassStart_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_HomelessStudents : TannoyTriggerDefinition
	{
		public int Threshold;

		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_HomelessStudents.TannoyTrigger_HomelessStudents_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_ItemCount : TannoyTriggerDefinition
	{
		public int[] Items;

		public int Threshold;

		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_ItemCount.TannoyTrigger_ItemCount_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_ItemsOnFire : TannoyTriggerWithProbabilityDefinition
	{
		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_ItemsOnFire.TannoyTrigger_ItemsOnFire_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_ClassItemsBroken : TannoyTriggerWithProbabilityDefinition
	{
		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_ClassItemsBroken.TannoyTrigger_ClassItemsBroken_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_ClassMissingRoom : TannoyTriggerWithProbabilityDefinition
	{
		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_ClassMissingRoom.TannoyTrigger_ClassMissingRoom_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_ClassMissingTeacher : TannoyTriggerWithProbabilityDefinition
	{
		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_ClassMissingTeacher.TannoyTrigger_ClassMissingTeacher_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_ClassMissingItem : TannoyTriggerWithProbabilityDefinition
	{
		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_ClassMissingItem.TannoyTrigger_ClassMissingItem_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_IssueStudentRequests : TannoyTriggerDefinition
	{
		public int MessageCountThreshold;

		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_IssueStudentRequests.TannoyTrigger_IssueStudentRequests_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_IssueFailingStudents : TannoyTriggerDefinition
	{
		public int CountThreshold;

		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_IssueFailingStudents.TannoyTrigger_IssueFailingStudents_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_IssueAssignmentDistance : TannoyTriggerDefinition
	{
		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_IssueAssignmentDistance.TannoyTrigger_IssueAssignmentDistance_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_BuildingCompleted : TannoyTriggerWithProbabilityDefinition
	{
		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_BuildingCompleted.TannoyTrigger_BuildingCompleted_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_CampusEventStart : TannoyTriggerWithProbabilityDefinition
	{
		public int EventType;

		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_CampusEventStart.TannoyTrigger_CampusEventStart_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_CharacterAttribute : TannoyTriggerDefinition
	{
		public EAttribute Attribute;

		public int Threshold;

		public int MaxCount;

		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_CharacterAttribute.TannoyTrigger_CharacterAttribute_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_CourseActive : TannoyTriggerDefinition
	{
		public int CourseID;

		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_CourseActive.TannoyTrigger_CourseActive_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_CallingAssistantMarketing : TannoyTriggerDefinition
	{
		/// <summary>
		/// The manager's AddCollection skips this definition type, so that path never builds it.
		/// </summary>
		public RoomType MarketingRoomType;

		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_CallingAssistantMarketing.TannoyTrigger_CallingAssistantMarketing_Impl(this, collection);
		}
	}

	public partial class TannoyTrigger_General : TannoyTriggerDefinition
	{
		/// <summary>
		/// Plain definition with no extra fields; its impl receives only the definition and
		/// collection.
		/// </summary>
		public override TannoyTrigger Create(TannoyTriggerCollection collection)
		{
			return new TannoyTrigger_General.TannoyTrigger_General_Impl(this, collection);
		}
	}

	/// <summary>
	/// Runtime trigger: the manager holds it in hash sets, polls ReadyToFire, and plays AudioEvent.
	/// It must be destroyed when dropped.
	/// </summary>
	public abstract class TannoyTrigger : MustCallDestroy, IComparable<TannoyTrigger>
	{
		private TannoyTriggerDefinition _definition;

		protected TannoyTrigger(TannoyTriggerDefinition definition, TannoyTriggerCollection collection)
		{
			_definition = definition;
			Collection = collection;
			// Audio event is copied once at construction; a null definition leaves it null.
			AudioEvent = definition?.AudioEvent;
		}

		public float CooldownTime;

		public abstract void Reset();

		public abstract bool ReadyToFire();

		public TannoyTriggerCollection Collection { get; }

		public virtual string AudioEvent { get; }

		/// <summary>
		/// 6 seconds when the definition is of type AnnouncementToAnnouncement, otherwise 0.
		/// </summary>
		public float DelayBeforeNextAnnouncement
		{
			get
			{
				if (this._definition.DefType == TannoyDefType.AnnouncementToAnnouncement)
				{
					return 6f;
				}
				return 0f;
			}
		}

		/// <summary>
		/// The manager's sort puts triggers where this is true behind all others.
		/// </summary>
		public bool IsGeneralTrigger
		{
			get
			{
				return this._definition.DefType == TannoyDefType.AnnouncementToGenAnnouncement;
			}
		}

		/// <summary>
		/// Orders by the DefType enum's underlying values; the manager uses this only when neither
		/// trigger is general.
		/// </summary>
		public int CompareTo(TannoyTrigger other)
		{
			return this._definition.DefType.CompareTo(other._definition.DefType);
		}
	}

	/// <summary>
	/// Typed layer so subclasses can read their own definition's fields without casting.
	/// </summary>
	public abstract class TannoyTrigger<D> : TannoyTrigger where D : TannoyTriggerDefinition
	{
		protected D Definition { get; private set; }

		/// <summary>
		/// The same definition goes to the base, for DefType and the audio event, and is also kept
		/// here under its concrete type D.
		/// </summary>
		protected TannoyTrigger(D definition, TannoyTriggerCollection collection) : base(definition, collection)
		{
			Definition = definition;
		}
	}
}
