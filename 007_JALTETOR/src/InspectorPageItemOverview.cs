/*
 * Subclasses InspectorPage and overrides its Open hook, which is handed the ManagedEntity being
 * inspected.
 */
using JALTETOR.CampusEvents;
using BELLENO.Core.Entities;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
    public class InspectorPageItemOverview : InspectorPage
    {
        public override void Open(ManagedEntity managedEntity)
        {
        }

        public InspectorPageItemOverview()
        {
        }
    }
}
