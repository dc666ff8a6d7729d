namespace JALTETOR
{
    /// <summary>
    /// The bounds visual shown over a game item while it is edited.
    /// </summary>
    public class GameItemEditVisual : UnityEngine.MonoBehaviour
    {
        public GameItemInstance Item { get; private set; }

        public bool Valid { get; private set; }

        public bool Thinking { get; private set; }

        public UnityEngine.Vector3 Offset { get; private set; }

        /// <summary>
        /// Builds the bounds visual for the item, coloured for its validity.
        /// </summary>
        public void BuildBoundsVisual(GameItemInstance item, bool valid, bool thinking, UnityEngine.Vector3 offset)
        {
            Item = item;
            Valid = valid;
            Thinking = thinking;
            Offset = offset;
            transform.localPosition = offset;
        }

        /// <summary>
        /// Rebuilds the visual only when what it shows has changed.
        /// </summary>
        public void CheckBoundsVisuals(GameItemInstance item, bool valid, bool thinking, UnityEngine.Vector3 offset)
        {
            if (Item != item || Valid != valid || Thinking != thinking || Offset != offset)
                BuildBoundsVisual(item, valid, thinking, offset);
        }
    }
}
