using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x02000A23 RID: 2595
	public class EnvironmentSettingsConfig : ScriptableObjectWithID
	{
		// Token: 0x040028FD RID: 10493
		public LocalisedString SandboxConfigTitle;

		// Token: 0x040028FE RID: 10494
		public float InitialHygiene;

		// Token: 0x040028FF RID: 10495
		public float InitialTemperatureInside;

		// Token: 0x04002900 RID: 10496
		public float InitialTemperatureOutside;

		// Token: 0x04002901 RID: 10497
		public float InitialAttractiveness;

		public void OnUnloaded() { }
	}
}
