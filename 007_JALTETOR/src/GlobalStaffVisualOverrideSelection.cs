/*
 * Game system holding three character module mods, for teacher, assistant and janitor.
 */
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public class GlobalStaffVisualOverrideSelection : MustCallDestroy, IGameSystem
    {
#pragma warning disable 649

        /// <summary>
        /// Warning 649, for fields never assigned in code, is disabled around these fields.
        /// </summary>
        private CharacterModuleMod _teacherMod;
        private CharacterModuleMod _assistantMod;
        private CharacterModuleMod _janitorMod;

#pragma warning restore 649
    }
}
