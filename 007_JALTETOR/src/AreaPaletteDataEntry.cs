namespace JALTETOR
{
    /// <summary> An area painted with a palette: the palette definition it uses. </summary>
    public class AreaPaletteDataEntry : AreaDataEntry
    {
        public int DefinitionID;
    }
}
