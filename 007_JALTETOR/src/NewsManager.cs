using System;
using System.Collections.Generic;
using Il2CppDummyDll;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	// Token: 0x02001199 RID: 4505
	[Token(Token = "0x2001199")]
	public class NewsManager : MustCallDestroy
	{
		// Token: 0x17000B7E RID: 2942
		// (get) Token: 0x0600507A RID: 20602 RVA: 0x007B6E80 Offset: 0x007B5880
		[Token(Token = "0x17000B7E")]
		public IEnumerable<News> newsFeed
		{
			// The merged feed read by consumers. Items are stored per source in _newsFeedItems and
			// combined into _newsFeed.
			[Token(Token = "0x600507A")]
			[Address(RVA = "0x7B6E80", Offset = "0x7B5880", VA = "0x1807B6E80")]
			get
			{
				// Exposed as IEnumerable so callers cannot add to or remove from the underlying
				// list.
				return null;
			}
		}

		// Token: 0x0600507C RID: 20604 RVA: 0x00FB8290 Offset: 0x00FB6C90
		[Token(Token = "0x600507C")]
		[Address(RVA = "0xFB8290", Offset = "0xFB6C90", VA = "0x180FB8290")]
		public static void TryRequestNews(Action<bool> onCompletedHandler)
		{
		}

		// Token: 0x0600507D RID: 20605 RVA: 0x0102CAB0 Offset: 0x0102B4B0
		[Token(Token = "0x600507D")]
		[Address(RVA = "0x102CAB0", Offset = "0x102B4B0", VA = "0x18102CAB0", Slot = "5")]
		public override void Destroy()
		{
		}

		// Token: 0x0600507E RID: 20606 RVA: 0x0102CCC0 Offset: 0x0102B6C0
		[Token(Token = "0x600507E")]
		[Address(RVA = "0x102CCC0", Offset = "0x102B6C0", VA = "0x18102CCC0")]
		private void UpdateNews(INewsFeed source)
		{
		}

		// Token: 0x04004AF7 RID: 19191
		[Token(Token = "0x4004AF7")]
		[FieldOffset(Offset = "0x18")]
		public Action OnNewsUpdated;

		// Token: 0x04004AF8 RID: 19192
		[Token(Token = "0x4004AF8")]
		[FieldOffset(Offset = "0x20")]
		private NewsConfig _config;

		// Token: 0x04004AF9 RID: 19193
		[Token(Token = "0x4004AF9")]
		[FieldOffset(Offset = "0x28")]
		private IDictionary<INewsFeed, List<News>> _newsFeedItems;

		// Token: 0x04004AFA RID: 19194
		[Token(Token = "0x4004AFA")]
		[FieldOffset(Offset = "0x30")]
		private List<News> _newsFeed;
	}
}
