/*
 * Room description inspector page: a serialized text field plus an Open override that receives the
 * inspected entity.
 */
using TMPro;
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
    public class InspectorPageRoomDescription : InspectorPage
    {
        [SerializeField]
        private TMP_Text _textDescription;

        public override void Open(ManagedEntity managedEntity)
        {
        }
    }
}
