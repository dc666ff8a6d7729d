namespace JALTETOR
{
    /// <summary>
    /// One context of the HUD (a list or a custom panel) shown on a layer: its data, whether it is
    /// open, and how it is drawn.
    /// </summary>
    public class HUDContext
    {
        public enum Layer
        {
            Layer1
        }

        public enum BackdropMode
        {
            Transparent
        }

        public bool IsActive { get; private set; }
        public Layer ActiveLayer { get; private set; }
        public HUDManager.CustomContextType? ContextType { get; private set; }
        public HUDListData Data { get; private set; }
        public bool Windowed { get; private set; }
        public bool UseRoomLighting { get; private set; }
        public BackdropMode Backdrop { get; private set; }
        public bool NavigationEnabled { get; private set; } = true;

        public void Close()
        {
            IsActive = false;
        }

        public void Close(Layer layer, bool closeInstantly)
        {
            if (ActiveLayer == layer)
                IsActive = false;
        }

        public void SetActive(Layer layer, bool active)
        {
            ActiveLayer = layer;
            IsActive = active;
        }

        public void SetActive(Layer layer, bool active, HUDManager.CustomContextType contextType)
        {
            SetActive(layer, active);
            ContextType = contextType;
        }

        public void SetWindowed(bool useRoomLighting)
        {
            Windowed = true;
            UseRoomLighting = useRoomLighting;
        }

        public void SetBackdropMode(BackdropMode mode, bool enableNavigation)
        {
            Backdrop = mode;
            NavigationEnabled = enableNavigation;
        }

        /// <summary>
        /// Sets the list shown on the layer; the same data is set again only when forced.
        /// </summary>
        public void SetData(HUDListData data, Layer layer, bool forceSetData)
        {
            if (!forceSetData && ActiveLayer == layer && Equals(Data, data))
                return;
            ActiveLayer = layer;
            Data = data;
        }
    }
}
