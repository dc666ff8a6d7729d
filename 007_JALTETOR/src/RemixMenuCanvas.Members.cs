namespace JALTETOR
{
    public partial class RemixMenuCanvas
    {
        /// <summary>
        /// Shows the remix canvas while a remix session runs.
        /// </summary>
        private void OnRemixStateChanged(bool isRemixActive)
        {
            if (_canvas != null) _canvas.enabled = isRemixActive;
        }
    }
}
