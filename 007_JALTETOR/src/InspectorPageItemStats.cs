/*
 * Subclasses InspectorPage, overriding the Open hook that receives the ManagedEntity being
 * inspected.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
    public class InspectorPageItemStats : InspectorPage
    {
        public override void Open(ManagedEntity managedEntity)
        {
        }

        public InspectorPageItemStats()
        {
        }
    }
}
