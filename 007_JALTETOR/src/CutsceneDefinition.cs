using System;
using System.Collections.Generic;
using Il2CppDummyDll;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02000A0B RID: 2571
	[Token(Token = "0x2000A0B")]
	public partial class CutsceneDefinition : MonoBehaviour
	{
		// Token: 0x0400282D RID: 10285
		[Token(Token = "0x400282D")]
		[FieldOffset(Offset = "0x18")]
		public string Name;

		// Token: 0x0400282E RID: 10286
		[Token(Token = "0x400282E")]
		[FieldOffset(Offset = "0x20")]
		public bool IgnoreVOTimings;

		// Token: 0x0400282F RID: 10287
		[Token(Token = "0x400282F")]
		[FieldOffset(Offset = "0x28")]
		public List<CutsceneDefinition.CameraCut> CameraCuts;

		// Token: 0x02000A0C RID: 2572
		[Token(Token = "0x2000A0C")]
		[Serializable]
		public partial class CameraCut
		{
			// Token: 0x04002830 RID: 10288
			[Token(Token = "0x4002830")]
			[FieldOffset(Offset = "0x10")]
			public Transform Start;

			// Token: 0x04002831 RID: 10289
			[Token(Token = "0x4002831")]
			[FieldOffset(Offset = "0x18")]
			public Transform End;

			// Token: 0x04002832 RID: 10290
			[Token(Token = "0x4002832")]
			[FieldOffset(Offset = "0x20")]
			public float PanDurationInSeconds;

			// Token: 0x04002833 RID: 10291
			[Token(Token = "0x4002833")]
			[FieldOffset(Offset = "0x28")]
			public string AudioEventName;

			// Token: 0x04002834 RID: 10292
			[Token(Token = "0x4002834")]
			[FieldOffset(Offset = "0x30")]
			public string AmbienceAudioEventName;

			// Token: 0x04002835 RID: 10293
			[Token(Token = "0x4002835")]
			[FieldOffset(Offset = "0x38")]
			public float DurationToAddAfterAudio;

			// Token: 0x04002836 RID: 10294
			[Token(Token = "0x4002836")]
			[FieldOffset(Offset = "0x3C")]
			public float FOV;

			// Token: 0x04002837 RID: 10295
			[Token(Token = "0x4002837")]
			[FieldOffset(Offset = "0x40")]
			public float NearPlane;

			// Token: 0x04002838 RID: 10296
			[Token(Token = "0x4002838")]
			[FieldOffset(Offset = "0x44")]
			public float FarPlane;

			public int cullingMask;
			public float endFOV;
			public Vector3 endPos;
			public Quaternion endRotation;
			public Quaternion endTilt;
			public bool hasAudio;
			public bool hasSkipInputRange;
			public float length;
			public bool shouldPlayAmbience;
			public float skipInputRangeMax;
			public float skipInputRangeMin;
			public float startFOV;
			public Vector3 startPos;
			public Quaternion startRotation;
			public Quaternion startTilt;
		}

		public List<CutsceneDefinition.CameraCut> cuts;
	}
}
