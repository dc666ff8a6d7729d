using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The hub menu that lists rooms and room templates to build.
    /// </summary>
    public class RoomsMenu : MonoBehaviour
    {
        public class RoomData : BELLENO.Core.UI.ScrollView.ScrollViewItem.IData
        {
        }

        public class RoomTemplateData : BELLENO.Core.UI.ScrollView.ScrollViewItem.IData
        {
        }
    }
}
