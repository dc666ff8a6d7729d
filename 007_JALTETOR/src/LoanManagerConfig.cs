using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    // Token: 0x02000A4C RID: 2636
    public class LoanManagerConfig : ScriptableObjectWithID
    {
        // Token: 0x040029D6 RID: 10710
        public LoanDefinition[] Loans;
    }
}
