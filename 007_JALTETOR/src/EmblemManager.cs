using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	// Token: 0x02001BAC RID: 7084
	public class EmblemManager : MustCallDestroy, IGameSystem
	{
		// Token: 0x0400812F RID: 33071
		private Dictionary<int, Tuple<int, int>> _currentEmblem;

		// Token: 0x04008130 RID: 33072
		private bool _isEmblemSetup;

		// Token: 0x04008131 RID: 33073
		private EmblemLayerItemDatabase _emblemDatabase;

		// Token: 0x04008132 RID: 33074
		private List<EmblemLayerItemDefinition> _defaultEmblemLayerItemDefinitions;

		// Token: 0x04008133 RID: 33075
		private List<EmblemLayerItemDatabase.DefaultColour> _defaultEmblemLayerColours;
	}
}
