/*
 * Asset describing a modification of a character module: the module, two part-category fields, a
 * priority, a customisation bypass flag, a staff archetype and an animation override.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    [CreateAssetMenu(fileName = "CharacterModuleMod", menuName = "BELLENO/Config/JALTETOR/CharacterModuleMod", order = 1)]
    public partial class CharacterModuleMod : ScriptableObjectWithID
    {
        public CharacterModule ModModule;
        public CharacterModule.PartCategory PartsCategoryOverride;
        public bool BypassCustomisations;
        public int Priority;
        
        /// <summary>
        /// SerializeReference makes Unity store this field by reference, so it can hold null or a
        /// subclass.
        /// </summary>
        [SerializeReference]
        public CharacterModifier_LocoAnimOverride AnimOverride;

        public CharacterModule.PartCategory Category;
        public StudentArchetypeDefinition Staff;
    }
}
