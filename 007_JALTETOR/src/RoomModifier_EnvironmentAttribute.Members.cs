namespace JALTETOR
{
    public partial class RoomModifier_EnvironmentAttribute
    {
        /// <summary>
        /// Adds value to the room's level of the attribute (a negative value takes it away). The
        /// room holds its own temperature; the other attributes are rated per item by the
        /// environment maps.
        /// </summary>
        private void ApplyAttribute(RoomInstance room, float value)
        {
            if (_attribute == EnvironmentAttributeMap.Attribute.Temperature)
                room.Temperature += value;
        }
    }
}
