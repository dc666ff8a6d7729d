using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    // Token: 0x02000A28 RID: 2600
    public class MapAttributeSettings : ScriptableObjectWithID
    {
        // Token: 0x04002917 RID: 10519
        public EnvironmentAttributeMap Map;

        // Token: 0x04002918 RID: 10520
        public bool UseGradient;

        // Token: 0x04002919 RID: 10521
        public float GradientMin;

        // Token: 0x0400291A RID: 10522
        public float GradientMax;

        // Token: 0x0400291B RID: 10523
        public float MaxOutputRange;
    }
}
