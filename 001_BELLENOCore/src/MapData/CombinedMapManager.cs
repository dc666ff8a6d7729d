namespace BELLENO.MapData
{
    /// <summary>
    /// The maps loaded together: the macro map, its outliner and the current map.
    /// </summary>
    public class CombinedMapManager
    {
        public JALTETOR.MacroMap MacroMap = new JALTETOR.MacroMap();

        public bool IsOutlinerHash;

        public bool OutlinerLoaded { get; set; }

        public bool CurrentMapLoaded { get; set; }

        public int OuterSearches { get; private set; }

        public void UnloadOutliner() => OutlinerLoaded = false;

        public void RefreshOuterSearch() => OuterSearches++;

        public void UnloadCurrentMap() => CurrentMapLoaded = false;
    }
}
