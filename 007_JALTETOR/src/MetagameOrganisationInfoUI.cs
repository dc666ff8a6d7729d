using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Panel that shows the player organisation on the metagame map.
    /// </summary>
    public class MetagameOrganisationInfoUI : MonoBehaviour
    {
    }
}
