using System;
using Il2CppDummyDll;
using BELLENO.Core;

namespace JALTETOR
{
	// Token: 0x02001194 RID: 4500
	[Token(Token = "0x2001194")]
	public struct News : IComparable<News>
	{
		// Token: 0x17000B7B RID: 2939
		// (get) Token: 0x06005071 RID: 20593 RVA: 0x0102BE70 Offset: 0x0102A870
		[Token(Token = "0x17000B7B")]
		public bool IsValid
		{
			// Read-only view over the struct's fields. A default News has every string field null
			// and BeginTime set to DateTime.MinValue.
			[Token(Token = "0x6005071")]
			[Address(RVA = "0x102BE70", Offset = "0x102A870", VA = "0x18102BE70")]
			get
			{
				// The getter takes no arguments, so validity can depend only on the readonly
				// fields set by the constructor.
				return default(bool);
			}
		}

		// Token: 0x17000B7C RID: 2940
		// (get) Token: 0x06005072 RID: 20594 RVA: 0x0102C030 Offset: 0x0102AA30
		[Token(Token = "0x17000B7C")]
		public bool IsRelevant
		{
			// Relevance is kept separate from IsValid. A valid item can still be filtered out, for
			// example by its EndTimeOpt or by ActionDLCName together with ShowEvenIfDLCPurchased.
			[Token(Token = "0x6005072")]
			[Address(RVA = "0x102C030", Offset = "0x102AA30", VA = "0x18102C030")]
			get
			{
				// A null EndTimeOpt means the constructor was given no end time for the item.
				return default(bool);
			}
		}

		// Token: 0x06005070 RID: 20592 RVA: 0x0102BC40 Offset: 0x0102A640
		[Token(Token = "0x6005070")]
		[Address(RVA = "0x102BC40", Offset = "0x102A640", VA = "0x18102BC40")]
		public News(string newsID, NewsType type, DateTime beginTime, DateTime? endTimeOpt, string title, string body, string actionText, string actionURL, DLCName? actionDLCName, bool showEvenIfDLCPurchased, string imageURL)
		{
		}

		// Token: 0x06005073 RID: 20595 RVA: 0x0102C350 Offset: 0x0102AD50
		[Token(Token = "0x6005073")]
		[Address(RVA = "0x102C350", Offset = "0x102AD50", VA = "0x18102C350", Slot = "0")]
		public override bool Equals(object obj)
		{
			// Override Equals, GetHashCode and CompareTo together. News is used as a key value in
			// collections, and equal items must hash alike and compare as 0.
			return default(bool);
		}

		// Token: 0x06005074 RID: 20596 RVA: 0x0102C4E0 Offset: 0x0102AEE0
		[Token(Token = "0x6005074")]
		[Address(RVA = "0x102C4E0", Offset = "0x102AEE0", VA = "0x18102C4E0", Slot = "2")]
		public override int GetHashCode()
		{
			// Any field that Equals compares must feed this hash, or dictionary and set lookups
			// will miss equal items.
			return 0;
		}

		// Token: 0x06005075 RID: 20597 RVA: 0x0102C510 Offset: 0x0102AF10
		[Token(Token = "0x6005075")]
		[Address(RVA = "0x102C510", Offset = "0x102AF10", VA = "0x18102C510", Slot = "4")]
		public int CompareTo(News other)
		{
			// Supplies the order used by any sort over News, through IComparable<News>. Return 0
			// only for items that Equals also treats as equal, so sorting stays consistent with
			// equality.
			return 0;
		}

		// Token: 0x04004AE8 RID: 19176
		[Token(Token = "0x4004AE8")]
		[FieldOffset(Offset = "0x0")]
		public readonly string NewsID;

		// Token: 0x04004AE9 RID: 19177
		[Token(Token = "0x4004AE9")]
		[FieldOffset(Offset = "0x8")]
		public readonly NewsType Type;

		// Token: 0x04004AEA RID: 19178
		[Token(Token = "0x4004AEA")]
		[FieldOffset(Offset = "0x10")]
		public readonly DateTime BeginTime;

		// Token: 0x04004AEB RID: 19179
		[Token(Token = "0x4004AEB")]
		[FieldOffset(Offset = "0x18")]
		public readonly DateTime? EndTimeOpt;

		// Token: 0x04004AEC RID: 19180
		[Token(Token = "0x4004AEC")]
		[FieldOffset(Offset = "0x28")]
		public readonly string Title;

		// Token: 0x04004AED RID: 19181
		[Token(Token = "0x4004AED")]
		[FieldOffset(Offset = "0x30")]
		public readonly string Body;

		// Token: 0x04004AEE RID: 19182
		[Token(Token = "0x4004AEE")]
		[FieldOffset(Offset = "0x38")]
		public readonly string ActionText;

		// Token: 0x04004AEF RID: 19183
		[Token(Token = "0x4004AEF")]
		[FieldOffset(Offset = "0x40")]
		public readonly string ActionURL;

		// Token: 0x04004AF0 RID: 19184
		[Token(Token = "0x4004AF0")]
		[FieldOffset(Offset = "0x48")]
		public readonly DLCName? ActionDLCName;

		// Token: 0x04004AF1 RID: 19185
		[Token(Token = "0x4004AF1")]
		[FieldOffset(Offset = "0x50")]
		public readonly bool ShowEvenIfDLCPurchased;

		// Token: 0x04004AF2 RID: 19186
		[Token(Token = "0x4004AF2")]
		[FieldOffset(Offset = "0x58")]
		public readonly string ImageURL;

		// Token: 0x04004AF3 RID: 19187
		[Token(Token = "0x4004AF3")]
		private const string DalbeRenURL = "https://www.studio.example/";
	}
}
