using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The input panel of the icon exporter tool.
    /// </summary>
    public class IconExporterInputPanel : MonoBehaviour
    {
    }
}
