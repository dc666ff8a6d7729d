/*
 * Declares no members of its own, so it behaves exactly like WidgetPermissions.
 */
using UnityEngine;

namespace JALTETOR
{
    public class WidgetPermissionsWithTitle : WidgetPermissions
    {
    }
}
