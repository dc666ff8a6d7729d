namespace JALTETOR
{
	public partial class TannoyTrigger_ClassStart
	{
		public class TannoyTrigger_ClassStart_Impl : TannoyTrigger<TannoyTrigger_ClassStart>
		{
			public TannoyTrigger_ClassStart_Impl(TannoyTrigger_ClassStart definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_HomelessStudents
	{
		public class TannoyTrigger_HomelessStudents_Impl : TannoyTrigger<TannoyTrigger_HomelessStudents>
		{
			public TannoyTrigger_HomelessStudents_Impl(TannoyTrigger_HomelessStudents definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_ItemCount
	{
		public class TannoyTrigger_ItemCount_Impl : TannoyTrigger<TannoyTrigger_ItemCount>
		{
			public TannoyTrigger_ItemCount_Impl(TannoyTrigger_ItemCount definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_ItemsOnFire
	{
		public class TannoyTrigger_ItemsOnFire_Impl : TannoyTrigger<TannoyTrigger_ItemsOnFire>
		{
			public TannoyTrigger_ItemsOnFire_Impl(TannoyTrigger_ItemsOnFire definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_ClassItemsBroken
	{
		public class TannoyTrigger_ClassItemsBroken_Impl : TannoyTrigger<TannoyTrigger_ClassItemsBroken>
		{
			public TannoyTrigger_ClassItemsBroken_Impl(TannoyTrigger_ClassItemsBroken definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_ClassMissingRoom
	{
		public class TannoyTrigger_ClassMissingRoom_Impl : TannoyTrigger<TannoyTrigger_ClassMissingRoom>
		{
			public TannoyTrigger_ClassMissingRoom_Impl(TannoyTrigger_ClassMissingRoom definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_ClassMissingTeacher
	{
		public class TannoyTrigger_ClassMissingTeacher_Impl : TannoyTrigger<TannoyTrigger_ClassMissingTeacher>
		{
			public TannoyTrigger_ClassMissingTeacher_Impl(TannoyTrigger_ClassMissingTeacher definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_ClassMissingItem
	{
		public class TannoyTrigger_ClassMissingItem_Impl : TannoyTrigger<TannoyTrigger_ClassMissingItem>
		{
			public TannoyTrigger_ClassMissingItem_Impl(TannoyTrigger_ClassMissingItem definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_IssueStudentRequests
	{
		public class TannoyTrigger_IssueStudentRequests_Impl : TannoyTrigger<TannoyTrigger_IssueStudentRequests>
		{
			public TannoyTrigger_IssueStudentRequests_Impl(TannoyTrigger_IssueStudentRequests definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_IssueFailingStudents
	{
		public class TannoyTrigger_IssueFailingStudents_Impl : TannoyTrigger<TannoyTrigger_IssueFailingStudents>
		{
			public TannoyTrigger_IssueFailingStudents_Impl(TannoyTrigger_IssueFailingStudents definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_IssueAssignmentDistance
	{
		public class TannoyTrigger_IssueAssignmentDistance_Impl : TannoyTrigger<TannoyTrigger_IssueAssignmentDistance>
		{
			public TannoyTrigger_IssueAssignmentDistance_Impl(TannoyTrigger_IssueAssignmentDistance definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_BuildingCompleted
	{
		public class TannoyTrigger_BuildingCompleted_Impl : TannoyTrigger<TannoyTrigger_BuildingCompleted>
		{
			public TannoyTrigger_BuildingCompleted_Impl(TannoyTrigger_BuildingCompleted definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_CampusEventStart
	{
		public class TannoyTrigger_CampusEventStart_Impl : TannoyTrigger<TannoyTrigger_CampusEventStart>
		{
			public TannoyTrigger_CampusEventStart_Impl(TannoyTrigger_CampusEventStart definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_CharacterAttribute
	{
		public class TannoyTrigger_CharacterAttribute_Impl : TannoyTrigger<TannoyTrigger_CharacterAttribute>
		{
			public TannoyTrigger_CharacterAttribute_Impl(TannoyTrigger_CharacterAttribute definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_CourseActive
	{
		public class TannoyTrigger_CourseActive_Impl : TannoyTrigger<TannoyTrigger_CourseActive>
		{
			public TannoyTrigger_CourseActive_Impl(TannoyTrigger_CourseActive definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_CallingAssistantMarketing
	{
		public class TannoyTrigger_CallingAssistantMarketing_Impl : TannoyTrigger<TannoyTrigger_CallingAssistantMarketing>
		{
			public TannoyTrigger_CallingAssistantMarketing_Impl(TannoyTrigger_CallingAssistantMarketing definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}

	public partial class TannoyTrigger_General
	{
		public class TannoyTrigger_General_Impl : TannoyTrigger<TannoyTrigger_General>
		{
			public TannoyTrigger_General_Impl(TannoyTrigger_General definition, TannoyTriggerCollection collection) : base(definition, collection)
			{
			}

			public override void Reset()
			{
				CooldownTime = 0f;
			}

			// The campus condition this trigger announces is not checked yet, so it never fires.
			public override bool ReadyToFire()
			{
				return false;
			}
		}
	}
}
