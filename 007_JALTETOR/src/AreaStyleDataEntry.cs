namespace JALTETOR
{
    /// <summary> An area built in a style: the style definition it uses. </summary>
    public class AreaStyleDataEntry : AreaDataEntry
    {
        public int DefinitionID;
    }
}
