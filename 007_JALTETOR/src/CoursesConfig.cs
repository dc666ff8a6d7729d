using Il2CppDummyDll;
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.Serialization;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	// Token: 0x020009F4 RID: 2548
	[Token(Token = "0x20009F4")]
	public class CoursesConfig : ScriptableObjectWithID
	{
		// Token: 0x0400278F RID: 10127
		[Token(Token = "0x400278F")]
		[FieldOffset(Offset = "0x20")]
		public int InitialIntakeCap;

		// Token: 0x04002790 RID: 10128
		[Token(Token = "0x4002790")]
		[FieldOffset(Offset = "0x24")]
		public float InitialCoursePoints;

		// Token: 0x04002791 RID: 10129
		[Token(Token = "0x4002791")]
		[FieldOffset(Offset = "0x28")]
		public float PointsPerUniversityLevel;

		// Token: 0x04002792 RID: 10130
		[Token(Token = "0x4002792")]
		[FieldOffset(Offset = "0x2C")]
		public int MaxLicencesApplicationsToRun;

		// Token: 0x04002793 RID: 10131
		[Token(Token = "0x4002793")]
		[FieldOffset(Offset = "0x30")]
		public float MaxTuitionFeeMultiplier;

		// Token: 0x04002794 RID: 10132
		[Token(Token = "0x4002794")]
		[FieldOffset(Offset = "0x38")]
		public CurveEvaluator TuitionFeeApplicantCurve;

		// Token: 0x04002795 RID: 10133
		[Token(Token = "0x4002795")]
		[FieldOffset(Offset = "0x40")]
		public CoursesConfig.InitialCourse[] InitialCoursesToStart;

		// Token: 0x04002796 RID: 10134
		[Token(Token = "0x4002796")]
		[FieldOffset(Offset = "0x48")]
		public CoursesConfig.Course[] Courses;

		// Token: 0x04002797 RID: 10135
		[Token(Token = "0x4002797")]
		[FieldOffset(Offset = "0x50")]
		public List<ItemsListFilterBase> CourseFilterAvailable;

		// Token: 0x04002798 RID: 10136
		[Token(Token = "0x4002798")]
		[FieldOffset(Offset = "0x58")]
		public List<ItemsListFilterBase> CourseFilterReady;

		// Token: 0x04002799 RID: 10137
		[Token(Token = "0x4002799")]
		[FieldOffset(Offset = "0x60")]
		public List<ItemsListFilterBase> CourseFilterDisabled;

		// Token: 0x0400279A RID: 10138
		[Token(Token = "0x400279A")]
		[FieldOffset(Offset = "0x68")]
		public List<ItemsListFilterBase> CourseFilterLicence;

		// Token: 0x0400279B RID: 10139
		[Token(Token = "0x400279B")]
		[FieldOffset(Offset = "0x70")]
		public CoursesConfig.FeeOverride[] CourseFeeOverride;

		// Token: 0x0400279C RID: 10140
		[Token(Token = "0x400279C")]
		[FieldOffset(Offset = "0x78")]
		public SimpleCurveEvaluator MarketingRateCurve;

		// Token: 0x020009F6 RID: 2550
		[Token(Token = "0x20009F6")]
		[Serializable]
		public struct InitialCourse
		{
			// Token: 0x0400279F RID: 10143
			[Token(Token = "0x400279F")]
			[FieldOffset(Offset = "0x0")]
			public CourseDefinition Definition;

			// Token: 0x040027A0 RID: 10144
			[Token(Token = "0x40027A0")]
			[FieldOffset(Offset = "0x8")]
			public int Level;
		}

		// Token: 0x020009F7 RID: 2551
		[Token(Token = "0x20009F7")]
		[Serializable]
		public class Course
		{
			// Token: 0x040027A1 RID: 10145
			[Token(Token = "0x40027A1")]
			[FieldOffset(Offset = "0x10")]
			public CourseDefinition Definition;

			// Token: 0x040027A2 RID: 10146
			[Token(Token = "0x40027A2")]
			[FieldOffset(Offset = "0x18")]
			public bool InitiallyAvailable;

			// Token: 0x040027A3 RID: 10147
			[Token(Token = "0x40027A3")]
			[FieldOffset(Offset = "0x1C")]
			public int DefaultIntake;

			// Token: 0x040027A4 RID: 10148
			[Token(Token = "0x40027A4")]
			[FieldOffset(Offset = "0x20")]
			[FormerlySerializedAs("GlobalIntakeMultiplier")]
			public float IntakeMultiplier;

			// Token: 0x040027A5 RID: 10149
			[Token(Token = "0x40027A5")]
			[FieldOffset(Offset = "0x24")]
			public float StartPointsMultiplier;

			// Token: 0x040027A6 RID: 10150
			[Token(Token = "0x40027A6")]
			[FieldOffset(Offset = "0x28")]
			public float UpgradePointsMultiplier;

			// Token: 0x040027A7 RID: 10151
			[Token(Token = "0x40027A7")]
			[FieldOffset(Offset = "0x2C")]
			public bool OverrideDefaultLicensing;

			// Token: 0x040027A8 RID: 10152
			[Token(Token = "0x40027A8")]
			[FieldOffset(Offset = "0x30")]
			public int LicenseCost;

			// Token: 0x040027A9 RID: 10153
			[Token(Token = "0x40027A9")]
			[FieldOffset(Offset = "0x34")]
			public int KudoshCost;

			// Token: 0x040027AA RID: 10154
			[Token(Token = "0x40027AA")]
			[FieldOffset(Offset = "0x38")]
			public ObjectiveDefinition Objective;
		}

		// Token: 0x020009F5 RID: 2549
		[Token(Token = "0x20009F5")]
		[Serializable]
		public struct FeeOverride
		{
			// Token: 0x0400279D RID: 10141
			[Token(Token = "0x400279D")]
			[FieldOffset(Offset = "0x0")]
			public CourseDefinition Definition;

			// Token: 0x0400279E RID: 10142
			[Token(Token = "0x400279E")]
			[FieldOffset(Offset = "0x8")]
			public int Fee;
		}


		public void OnUnloaded() { }
	}
}
