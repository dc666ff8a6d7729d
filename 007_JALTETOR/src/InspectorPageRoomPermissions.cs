/*
 * Declares a room permissions inspector page that adds nothing to its base.
 */
namespace JALTETOR {
    public class InspectorPageRoomPermissions : InspectorPage {}
}
