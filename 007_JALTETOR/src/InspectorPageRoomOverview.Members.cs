using UnityEngine;

namespace JALTETOR
{
  public partial class InspectorPageRoomOverview
  {
    /// <summary> Where the room's overview panel is made. </summary>
    [SerializeField]
    private Transform _body;
  }
}
