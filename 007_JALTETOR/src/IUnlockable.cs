/*
 * An object with an ID that can be unlocked, and that reports which kind of unlock it is.
 */
#nullable enable

using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public interface IUnlockable : IObjectWithID
    {
        EType GetUnlockType();

        public enum EType
        {
            /// <summary>
            /// Invalid is zero, so a default EType names no valid unlock kind.
            /// </summary>
            Invalid = 0,
            EmblemLayerItem = 1,
            GameItemUpgrade = 2,
            ResearchProject = 3,
            StaffVisualOverride = 4,
            LandscapeBrush = 5,
            GameItem = 6,
            FloorAreaVisualOverride = 7,
            Room = 8,
            Marketing = 9,
        }
    }
}
