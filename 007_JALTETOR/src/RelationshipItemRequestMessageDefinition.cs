/*
 * Inbox message definition whose CreateMessage returns null whatever optional response callback is
 * passed, including none.
 */
using System;
using System.Runtime.InteropServices;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
	public class RelationshipItemRequestMessageDefinition : MessageInboxDefinition
	{
		public RelationshipItemRequestMessage CreateMessage([Optional] Func<int, bool> response)
		{
			return null;
		}

		public RelationshipItemRequestMessageDefinition()
		{
		}
	}
}
