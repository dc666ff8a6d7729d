namespace JALTETOR
{
    /// <summary>
    /// What an inspector page reads besides its entity: the facility state, with the room being inspected.
    /// </summary>
    public class InspectorContext
    {
        public FacilityState FacilityManager { get; } = new FacilityState();

        public class FacilityState
        {
            /// <summary> The room of the inspected floor area, or null when the page shows no room. </summary>
            public RoomInstance CurrentRoom { get; set; }

            /// <summary> How many of each item the facility holds. </summary>
            public System.Collections.Generic.Dictionary<GameItemDefinition, int> Inventory { get; } = new System.Collections.Generic.Dictionary<GameItemDefinition, int>();
        }
    }
}
