using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The calculation an activity carries when it modifies one attribute: the data it was built
    /// from and the score it gives.
    /// </summary>
    public class ActivityAttributeModifierCalculation
    {
        /// <summary>
        /// The data a calculation was built from; its source definition is the attribute's.
        /// </summary>
        public class Data
        {
            public ScriptableObjectWithID SourceDataDefinition;
        }

        public Data DataInstance;
        public float Score;
    }
}
