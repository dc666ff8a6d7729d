/*
 * Subclasses InspectorPage, overriding its Open hook, which receives the ManagedEntity under
 * inspection, and holds a private list of CharacterModifierUIData.
 */
using System.Collections.Generic;
using UnityEngine;
using BELLENO.Core.Entities;

namespace JALTETOR
{
    public class InspectorPageItemInfo : InspectorPage
    {
        public override void Open(ManagedEntity managedEntity)
        {
        }

        public InspectorPageItemInfo()
        {
        }

        private List<CharacterModifierUIData> _modifiers;
    }
}
