using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02001BA5 RID: 7077
	public class EmblemLayerFilter : MonoBehaviour
	{
		// Token: 0x04008107 RID: 33031
		public EmblemLayer Layer;

		// Token: 0x04008108 RID: 33032
		public LocalisedString DisplayName;
	}
}
