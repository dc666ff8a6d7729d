using BELLENO.Core.UI;

namespace JALTETOR
{
    /// <summary>
    /// One navigation link of a focus: the focus reached by moving in a direction. Given to a
    /// focus as its navigation, it fills that direction's slot.
    /// </summary>
    public class UINavigation
    {
        public enum Direction
        {
            Up,
            Right,
            Down,
            Left
        }

        public enum EDirection
        {
            Up,
            Right,
            Down,
            Left
        }

        public Direction Delta;

        public UINavigationFocus NextSelectableInDirection;

        public static implicit operator UINavigationFocus.NavConnection(UINavigation navigation)
        {
            var connection = default(UINavigationFocus.NavConnection);
            if (navigation == null)
                return connection;
            switch (navigation.Delta)
            {
                case Direction.Up: connection.OnUp = navigation.NextSelectableInDirection; break;
                case Direction.Right: connection.OnRight = navigation.NextSelectableInDirection; break;
                case Direction.Down: connection.OnDown = navigation.NextSelectableInDirection; break;
                case Direction.Left: connection.OnLeft = navigation.NextSelectableInDirection; break;
            }
            return connection;
        }
    }
}
