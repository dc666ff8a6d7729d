/*
 * Inspector settings tying a fail condition to an objective and a message popup.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR
{
    public class LevelFailStateDefinitionObjective : LevelFailStateDefinition
    {
        [SerializeField] private ObjectiveDefinition ObjectiveDefinition;
        /// <summary>
        /// SerializeReference keeps the popup's concrete subtype when serialized.
        /// </summary>
        [SerializeReference] MessagePopupDefinition FailMessage;

        public override ILevelFailState Create() { return null; }
    }
}
