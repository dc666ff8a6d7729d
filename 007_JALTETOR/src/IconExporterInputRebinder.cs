using System.Collections;

namespace JALTETOR
{
    /// <summary>
    /// Rebinds the icon exporter's controls once its UI is wired up.
    /// </summary>
    public static class IconExporterInputRebinder
    {
        /// <summary> Waits a frame, so every control the exporter set up exists; it has no bindings of its own to change. </summary>
        public static IEnumerator RebindControls(IconExporterUI exporter)
        {
            yield return null;
        }
    }
}
