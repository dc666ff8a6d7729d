/*
 * Keeps the props attached to a character rig: a set of prop definitions, a map from each
 * definition to a GameObject, and the rig with its rig info. Props are named either by definition
 * ID or by definition, and the spawn overloads take a socket Transform together with a prefab
 * GameObject, a PrefabPool or a pool async operation handle. The attached state can be written to
 * nullable save data and read back through Restore, which also takes a definitions database and a
 * permissive mode.
 */
namespace JALTETOR
{
    public class CharacterAttachments : BELLENO.Core.Utils.MustCallDestroy
    {
        private UnityEngine.GameObject _rig;
        /// <summary>
        /// The readonly modifier fixes only the set reference, not its contents, and as a HashSet
        /// it holds each definition at most once.
        /// </summary>
        public readonly System.Collections.Generic.HashSet<PropDefinition> Attachments;
        /// <summary>
        /// Keyed by definition, so it can hold at most one GameObject per definition.
        /// </summary>
        private System.Collections.Generic.Dictionary<PropDefinition, UnityEngine.GameObject> _propActors;
        private CharacterModuleUtils.RigInfo _rigInfo;

        public void SetRig(UnityEngine.GameObject rig, in CharacterModuleUtils.RigInfo rigInfo) { }
        public override void Destroy() { }
        public bool Attach(int definitionID) { return default; }
        private static bool TryGetPropDatabase(out PropDatabase propDatabase) { propDatabase = default; return default; }
        public bool Attach(PropDefinition definition) { return default; }
        private void SpawnProp(UnityEngine.GameObject prop, PropDefinition definition, UnityEngine.Transform socket) { }
        private void SpawnPropAsync(BELLENO.Core.Utils.PoolAsyncOperationHandle poolAsyncOperation, PropDefinition definition, UnityEngine.Transform socket) { }
        private void SpawnProp(BELLENO.Core.Utils.PrefabPool pool, PropDefinition definition, UnityEngine.Transform socket) { }
        public void DetachAll() { }
        public bool Detach(int definitionID) { return default; }
        public bool Detach(PropDefinition definition) { return default; }
        public bool EnableParticleEffect(int effectIndex, bool enable) { return default; }
        public JALTETOR.CharacterAttachmentsSaveData? CreateSaveData() { return default; }
        public void Restore(JALTETOR.CharacterAttachmentsSaveData? saveData, JALTETOR.Save.DefinitionsDatabase definitionsDatabase, JALTETOR.Save.PermissiveMode permissiveMode) { }
    }
}
