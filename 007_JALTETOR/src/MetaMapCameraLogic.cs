using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Camera control on the metagame map.
    /// </summary>
    public class MetaMapCameraLogic : MonoBehaviour
    {
    }
}
