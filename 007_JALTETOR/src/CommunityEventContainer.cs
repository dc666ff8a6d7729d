/*
 * Serializable wrapper around a list of community events, marked Preserve against code stripping.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Scripting;

namespace JALTETOR
{
	[Serializable]
	[Preserve]
	public class CommunityEventContainer
	{
		public List<CommunityEvent> Events;
	}
}
