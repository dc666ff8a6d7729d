/*
 * Inspector settings for an academic fail condition.
 */
using UnityEngine;

namespace JALTETOR
{
    public class LevelFailStateDefinitionAcademic : LevelFailStateDefinition
    {
        [SerializeField] float _studentFailScore = 0; // 0-100
        /// <summary>
        /// Scales the 0-100 score to a fraction: 40 becomes 0.4.
        /// </summary>
        float AcademicFailPercent => _studentFailScore / 100;

        public override ILevelFailState Create() { return null; }
    }
}
