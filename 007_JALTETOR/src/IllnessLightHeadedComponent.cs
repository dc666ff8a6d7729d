/*
 * Builds the combined head meshes for an ill character whose head is taken off and put back
 * through a machine socket. Initialise instantiates the head parts and matching hair, placing the
 * parts at the first machine socket when there is one. It then starts an asynchronous part load
 * whose completion runs a root-only pass, and that pass bakes the hair into a hidden stand-alone
 * head object. Animation-event methods later move that object onto the socket, hide it, rebuild
 * the body without its head and restore the root head renderer. Every combine goes through the
 * single _ticket, freed before each new request, and instantiated pieces gather in _headMeshes
 * until a combine callback or a release destroys them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Unity.Entities;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    /// <summary>
    /// Handles the light headed illness head pop and replacement.
    /// </summary>
    public class IllnessLightHeadedComponent : MonoBehaviour
    {
        /// <summary>
        /// Every handler fetches IllnessPatientHumanCharacter from this entity, so it stays
        /// Entity.Null until Initialise runs and nothing else works before then.
        /// </summary>
        private Entity _characterEntity = Entity.Null;
        /// <summary>
        /// Instantiated pieces waiting for a combine; the instantiate callbacks add to it, and
        /// DestroyHeadMeshes empties it once a combine completes.
        /// </summary>
        private List<GameObject> _headMeshes;
        /// <summary>
        /// Handle for the part load started in Initialise; ReleaseAsyncObjects hands it back
        /// through LocalAddressableAssetManager.Release.
        /// </summary>
        private AsyncOperationHandle<IList<object>> _asyncOperationHandle;

        /// <summary>
        /// Static, so the one label set built by the static constructor serves every instance.
        /// </summary>
        private static HashSet<string> _preloads;

        /// <summary>
        /// Static and so shared by all instances: Initialise fills it with head parts,
        /// MachinePickUpNewHeadInternal replaces it with root setup parts plus NoHead, and
        /// CreateHeadMeshes and NoHead read whichever list was set last.
        /// </summary>
        private static List<CharacterModule.ModularPart> _partList;

        /// <summary>
        /// Stand-alone object that receives the root-only combined mesh; it is kept inactive until
        /// MoveIllnessHeadToMachineInternal shows it on the socket.
        /// </summary>
        private GameObject _disembodiedHeadGameObject;
        private MeshFilter _disembodiedHeadFilter;
        private MeshRenderer _disembodiedHeadRenderer;

        /// <summary>
        /// Current mesh-combine request; FreeMeshCombineTicket releases it before each new combine
        /// and on teardown, and the combine callback and MoveHeadFromMachineInternal read its
        /// output container.
        /// </summary>
        private CharacterMeshCombiner.Ticket _ticket;

        // Parts in these categories are left out of the head
        private const CharacterModule.PartCategory kPartExclusions = CharacterModule.PartCategory.Body | CharacterModule.PartCategory.Feet | CharacterModule.PartCategory.Hands;

        /// <summary>
        /// First Head part in _partList whose variation is Nothing, cast to CharacterModuleMod, or
        /// null when the list has none; the search runs again on every read.
        /// </summary>
        private CharacterModuleMod NoHead
        {
            get
            {
                foreach (CharacterModule.ModularPart part in _partList)
                {
                    if (part.Category == CharacterModule.PartCategory.Head && part.PartVariation == CharacterModule.PartVariation.Nothing)
                    {
                        return (object)part as CharacterModuleMod;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Must run before any other member: it sets the entity, seeds the shared _partList with
        /// the five head slots and creates the _headMeshes list that everything later uses.
        /// </summary>
        public void Initialise(Entity characterEntity)
        {
            _characterEntity = characterEntity;

            var illCharacter = _characterEntity.GetComponent<IllnessPatientHumanCharacter>();
            _headMeshes = new List<GameObject>();

            // Create head
            CharacterHead head = illCharacter.IsRootHead ? (CharacterHead)illCharacter.Head : illCharacter.Root.Head;
            // Only these five slots make up the head list, so no body, feet or hand part is placed
            // at the socket on this pass.
            var headOnlyList = new List<CharacterModule.ModularPart>() { head.Head.Part, head.HairFront.Part, head.HairBack.Part, head.Accessory.Part, head.Teeth.Part };
            _partList = headOnlyList;
            // First pass with rootOnly false: hair pieces plus, when a machine socket exists, the
            // head list placed at that socket; the load callback below runs the second, root-only
            // pass.
            CreateHeadMeshes(illCharacter, false);

            // Replace with other parts
            _asyncOperationHandle = CharacterModule.LoadSpecificChildParts(illCharacter.Root.Setup.Parts, _preloads, kPartExclusions, operationHandle =>
            {
                CreateHeadMeshes(illCharacter, true);
            });

            // Created after the first CreateHeadMeshes call; the root-only pass later writes this
            // object's mesh and material.
            _disembodiedHeadGameObject = new GameObject("DisembodiedHead");
            _disembodiedHeadFilter = _disembodiedHeadGameObject.AddComponent<MeshFilter>();
            _disembodiedHeadRenderer = _disembodiedHeadGameObject.AddComponent<MeshRenderer>();

            // Both listeners go on the world's event system; the treatment listener removes itself
            // after its first call.
            illCharacter.World.EventSystem.AddListener<CharacterEvents.Character.Destroyed>(OnCharacterDestroyed);
            illCharacter.World.EventSystem.AddListener<CharacterEvents.Patient.TreatmentComplete>(OnPatientTreatmentComplete);
        }

        private void Destroy()
        {
            foreach (GameObject asset in _headMeshes)
            {
                // These go through CharacterInstance.AsyncInstantiateSemaphore, whereas
                // DestroyHeadMeshes and ReleaseAsyncObjects use GameObjectUtil.
                CharacterInstance.AsyncInstantiateSemaphore.Destroy(asset);
            }
            _headMeshes.Clear();
        }

        /// <summary>
        /// Teardown shared by character destruction, a fatal treatment result and OnInterrupted;
        /// the pieces are destroyed but the list itself is not cleared here.
        /// </summary>
        private void ReleaseAsyncObjects()
        {
            foreach (GameObject mesh in _headMeshes)
            {
                GameObjectUtil.DestroyGameObject(mesh);
            }

            LocalAddressableAssetManager.Release(ref _asyncOperationHandle);
        }

        /// <summary>
        /// The combine ticket is freed first, then the pending pieces and the part load.
        /// </summary>
        private void OnCharacterDestroyed(CharacterEvents.Character.Destroyed e)
        {
            FreeMeshCombineTicket();
            ReleaseAsyncObjects();
        }

        private void OnPatientTreatmentComplete(CharacterEvents.Patient.TreatmentComplete e)
        {
            // Only if the patient has died
            if (e.dataCure.CorrectTreatmentAndResult == BELLENO.Core.LogicalResultAndTreatment.CorrectTreatmentSimulationKilledCharacter)
            {
                FreeMeshCombineTicket();
                ReleaseAsyncObjects();

                // Launch decap
                var illCharacter = _characterEntity.GetComponent<IllnessPatientHumanCharacter>();
                // The camera target is the first head bone whose socket type is "mount", or null
                // when none matches; the action is scheduled with the Concurrent run type.
                CameraAction_FocusOnIllness decap = new CameraAction_FocusOnIllness(null, illCharacter.Head.Bones.FirstOrDefault(b => b.SocketAttachmentType == "mount"));
                illCharacter.World.WorldScheduler.RunAction(decap, WorldActionRunType.Concurrent);
            }

            // unsubscribe as it should be a one-time event
            _characterEntity.GetComponent<IllnessPatientHumanCharacter>().World.EventSystem.RemoveListener<CharacterEvents.Patient.TreatmentComplete>(OnPatientTreatmentComplete);
        }


        /// <summary>
        /// An IllnessPatientHumanCharacter with at least one machine socket gives its first socket;
        /// any other character type, a null socket container or an empty socket list gives null.
        /// </summary>
        private static Transform GetSocket(CharacterInstance character)
        {
            return character != null &&
                   character is IllnessPatientHumanCharacter human &&
                   human.MachineSockets != null &&
                   human.MachineSockets.Sockets.Count > 0 ?
                   human.MachineSockets.Sockets[0] :
                   null;
        }

        /// <summary>
        /// With rootOnly false it gathers hair pieces plus the _partList parts at the socket, adds
        /// the stand-alone head's mesh and finishes in OnHeadRemovedMeshCombined; with rootOnly
        /// true it gathers only hair pieces and stores the combined result in the stand-alone head.
        /// </summary>
        private void CreateHeadMeshes(CharacterInstance character, bool rootOnly)
        {
            // Without LODs the single HairCombine result is wrapped in a one-element array, so the
            // same loop body runs once.
            foreach (var lod in character.SingleCharacterMeshCombiner.HasLODs ? character.SingleCharacterMeshCombiner.HairCombine.LODs : (IEnumerable<CharacterMeshCombiner.CombineResult>)new[] { character.SingleCharacterMeshCombiner.HairCombine })
            {
                CharacterMeshCombiner.HairLOD hairAssets = lod.Assets as CharacterMeshCombiner.HairLOD;
                foreach (var hairSet in hairAssets.HairsByBoneSet)
                {
                    foreach (var hairAsset in hairSet.Value)
                    {
                        foreach (var wig in hairAsset.Value)
                        {
                            foreach (var weapon in hairSet.Key.Weapons)
                            {
                                // Shift binds tighter than &, so this tests bit SlotIndex of
                                // EquipmentIndex: SlotIndex 2 gives mask 4, and EquipmentIndex 6
                                // (binary 110) has that bit set, so the wig is instantiated for
                                // this weapon.
                                if ((1 << weapon.Owner.SlotIndex & wig.EquipmentIndex) != 0)
                                {
                                    CharacterModuleMod part = weapon.Part as CharacterModuleMod;
                                    // Flags test: a weapon part whose category has any Body, Feet
                                    // or Hands bit is skipped, so a Hands part gives a non-zero
                                    // result and adds no wig.
                                    if (part != null && (part.Category & kPartExclusions) == 0)
                                    {
                                        // Each wig instance gets a fresh empty parent at the
                                        // origin; these parents are not added to _headMeshes.
                                        GameObject dummyGO = new GameObject();
                                        var wigPart = wig.Part as CharacterModuleMod;
                                        GameObjectUtil.BeginInstantiateBodyAssetWithMaterials(
                                            "WigBack",
                                            character.Root,
                                            wigPart.SkinnedMeshRenderer,
                                            null,
                                            character.Polish,
                                            LayerMask.invalidLayer,
                                            null,
                                            character.WorldState,
                                            dummyGO.transform,
                                            Vector3.zero,
                                            Quaternion.identity,
                                            character.Root.AssetActivationZ,
                                            false,
                                            iSkinnedMeshObj => _headMeshes.Add(iSkinnedMeshObj));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            var socket = GetSocket(character);
            // The socket placement runs only on non-root passes, and only when the character has a
            // machine socket; otherwise the pass collects hair pieces alone.
            if (!rootOnly && socket != null)
            {
                // Built from the socket's local position, rotation and scale, not from its world
                // pose.
                Matrix4x4 local2World = Matrix4x4.TRS(socket.localPosition, socket.localRotation, socket.localScale);

                for (int i = 0; i < _partList.Count; ++i)
                {
                    // Same exclusion test as for the wigs, so a part is placed only when its
                    // category has no Body, Feet or Hands bit.
                    if ((_partList[i].Category & kPartExclusions) == 0)
                    {
                        GameObjectUtil.BeginInstantiateBodyAssetWithMaterials(
                            "Body",
                            character.Root,
                            ((object)_partList[i] as CharacterModuleMod).SkinnedMeshRenderer,
                            null,
                            character.Polish,
                            LayerMask.invalidLayer,
                            null,
                            character.WorldState,
                            local2World,
                            character.Root.AssetActivationZ,
                            false,
                            iSkinnedMeshObj => _headMeshes.Add(iSkinnedMeshObj));
                    }
                }
            }

            // If nothing has been collected, no combine starts and the previous ticket is left as
            // it is.
            if (_headMeshes.Count > 0)
            {
                // Create combined mesh
                GameObject[] meshes = _headMeshes.ToArray();
                if (!rootOnly)
                {
                    // An extra object carrying the stand-alone head's mesh and shared material is
                    // appended last, so the non-root combine also includes that head; the array is
                    // rebuilt to contain it.
                    GameObject fakeLastHeadMesh = new GameObject("FakeHairyHead");
                    MeshFilter filter = fakeLastHeadMesh.AddComponent<MeshFilter>();
                    filter.sharedMesh = _disembodiedHeadFilter.mesh;
                    MeshRenderer meshRenderer = fakeLastHeadMesh.AddComponent<MeshRenderer>();
                    meshRenderer.sharedMaterial = _disembodiedHeadRenderer.sharedMaterial;
                    _headMeshes.Add(fakeLastHeadMesh);
                    meshes = _headMeshes.ToArray();
                    meshRenderer.enabled = true;
                }

                // Only one combine is held at a time: the old ticket is released before the new
                // request overwrites _ticket.
                FreeMeshCombineTicket();
                GameObject combinedObj;
                SkinnedMeshRenderer combinedRendererObj;
                // Both passes make the same combine request; only the completion callback differs.
                if (rootOnly)
                {
                    _ticket = MeshCombiner.CombineMeshesIntoSingle("Root", meshes, true, false, OnDisembodiedHeadMeshCombineSuccessful, out combinedObj, out combinedRendererObj);
                }
                else
                {
                    _ticket = MeshCombiner.CombineMeshesIntoSingle("Root", meshes, true, false, OnHeadRemovedMeshCombined, out combinedObj, out combinedRendererObj);
                }

                // The combined output goes under the character root as its first child, at zero
                // local position and rotation.
                combinedObj.transform.SetParent(character.Root.transform);
                combinedObj.transform.SetAsFirstSibling();
                combinedObj.transform.localPosition = Vector3.zero;
                combinedObj.transform.localRotation = Quaternion.identity;
                combinedRendererObj.updateWhenOffscreen = true;
                // With updateWhenOffscreen set, the skinned renderer recomputes its bounds each
                // frame, so the zeroed localBounds does not keep it culled.
                combinedRendererObj.localBounds = default(Bounds); // Repair bounds

                // All three palette and preview-ghost shader floats are forced to 0 on the
                // combined renderer.
                MaterialPropertyBlock mbp = new MaterialPropertyBlock();
                mbp.SetFloat("_FoundationColorPalette", 0);
                mbp.SetFloat("_UniversityColorPalette", 0);
                mbp.SetFloat("_IsPreviewGhost", 0);
                combinedRendererObj.SetPropertyBlock(mbp);

                if (rootOnly)
                {
                    combinedRendererObj.sharedMaterial = _disembodiedHeadRenderer.sharedMaterial;
                    // Root-only result: the combined mesh becomes the stand-alone head's mesh, and
                    // that object stays hidden until MoveIllnessHeadToMachineInternal activates
                    // it.
                    _disembodiedHeadFilter.mesh = combinedRendererObj.sharedMesh; // Dump combined for replacement head
                    _disembodiedHeadGameObject.SetActive(false); // Stash until needed
                }
                else
                {
                    character.SetIdle(true);
                }
            }
        }

        /// <summary>
        /// A null ticket makes this a no-op, so teardown paths can call it whether or not a combine
        /// was made.
        /// </summary>
        private void FreeMeshCombineTicket()
        {
            if (_ticket != null)
            {
                MeshCombiner.DeallocateReadWriteCopy(ref _ticket);
            }
        }

        /// <summary>
        /// Destroys every collected piece and empties the list, so the next pass starts from an
        /// empty _headMeshes.
        /// </summary>
        private void DestroyHeadMeshes()
        {
            foreach (GameObject mesh in _headMeshes)
            {
                GameObjectUtil.DestroyGameObject(mesh);
            }
            _headMeshes.Clear();
        }

        /// <summary>
        /// Completion of the root-only pass: the combined output, read from the stored _ticket,
        /// moves under the stand-alone head after the source pieces are destroyed.
        /// </summary>
        private void OnDisembodiedHeadMeshCombineSuccessful(CharacterMeshCombiner.Ticket ticket)
        {
            GameObject combinedObj = _ticket.outputMeshContainer;

            DestroyHeadMeshes();
            combinedObj.transform.SetParent(_disembodiedHeadGameObject.transform);
        }

        /// <summary>
        /// The AnimationEvent parameter lets a Unity animation clip event call this method by name;
        /// the event data is not read, and the same holds for the other AnimationEvent wrappers
        /// below.
        /// </summary>
        private void MoveIllnessHeadToMachine(AnimationEvent e)
        {
            MoveIllnessHeadToMachineInternal();
        }
        /// <summary>
        /// Relies on the root-only pass having filled the stand-alone head; when there is no
        /// machine socket, SetParent(null) moves the head to the scene root instead.
        /// </summary>
        private void MoveIllnessHeadToMachineInternal()
        {
            // Enable disembodied head and parent to socket
            var illCharacter = _characterEntity.GetComponent<IllnessPatientHumanCharacter>();
            var socket = GetSocket(illCharacter);
            _disembodiedHeadGameObject.transform.SetParent(socket);
            _disembodiedHeadGameObject.transform.localPosition = Vector3.zero;
            _disembodiedHeadGameObject.transform.localRotation = Quaternion.identity;
            _disembodiedHeadGameObject.SetActive(true);
        }

        /// <summary>
        /// Completion of the non-root pass: the source pieces are destroyed and the combined object
        /// stays under the character root.
        /// </summary>
        private void OnHeadRemovedMeshCombined(SkinnedMeshRenderer smr)
        {
            GameObject combinedObj = smr.gameObject;
            DestroyHeadMeshes();
            combinedObj.transform.SetParent(_characterEntity.GetComponent<IllnessPatientHumanCharacter>().Root.transform);
        }

        private void DestroyIllnessHead(AnimationEvent e)
        {
            DestroyIllnessHeadInternal();
        }
        /// <summary>
        /// Only hides the stand-alone head; its mesh stays until MoveHeadFromMachineInternal
        /// overwrites it.
        /// </summary>
        private void DestroyIllnessHeadInternal()
        {
            // Disable disembodied head as should be destroyed
            _disembodiedHeadGameObject.SetActive(false);
        }

        private void MachinePickUpNewHead(AnimationEvent e)
        {
            MachinePickUpNewHeadInternal();
        }
        /// <summary>
        /// Rebuilds _partList from the root setup and reruns the non-root pass; NoHead searches
        /// this new list, so it finds a Head part with Nothing variation only if the root setup has
        /// one.
        /// </summary>
        private void MachinePickUpNewHeadInternal()
        {
            // Destroy root head and destroy TreatmentCombiner        
            FreeMeshCombineSemaphore.DestroyChecked(_characterEntity.GetComponent<IllnessPatientHumanCharacter>().World, _characterEntity);
            IllnessPatientHumanCharacter illCharacter = _characterEntity.GetComponent<IllnessPatientHumanCharacter>();

            // Without head module
            _partList = new List<CharacterModule.ModularPart>();
            foreach (CharacterModule.ModularPart part in illCharacter.Root.Setup.Parts)
            {
                if (part.Category != kPartExclusions)
                {
                    _partList.Add(part);
                }
            }
            _partList.Add((CharacterModule.ModularPart)(object)NoHead);

            CreateHeadMeshes(illCharacter, false);  
        }

        private void MoveHeadFromMachine(AnimationEvent e)
        {            
            MoveHeadFromMachineInternal();
        }
        /// <summary>
        /// Needs a combine in _ticket: its material and mesh become the stand-alone head's, which
        /// is hidden again; the TreatmentCombiner's renderer returns under the combiner flagged
        /// Orphaned, and the root head renderer returns under its head as first child.
        /// </summary>
        private void MoveHeadFromMachineInternal()
        {
            GameObject combinedObj = _ticket.outputMeshContainer;
            SkinnedMeshRenderer combinedRendererObj = combinedObj.GetComponent<SkinnedMeshRenderer>();

            // replace materials and disable head gameobject
            CharacterHead head = _characterEntity.GetComponent<IllnessPatientHumanCharacter>().Root.Head;
            _disembodiedHeadRenderer.sharedMaterial = combinedRendererObj.sharedMaterial;
            _disembodiedHeadFilter.mesh = combinedRendererObj.sharedMesh;
            _disembodiedHeadGameObject.SetActive(false); // Stash until needed                

            // Enable root head renderer and hand TreatmentCombiner's render output over for later release           
            TreatmentCombiner.SingleCharacterMeshCombiner combiner = TreatmentCombiner.Get(_characterEntity.GetComponent<IllnessPatientHumanCharacter>().World, _characterEntity);
            combiner.CombinedRenderer.transform.SetParent(combiner.transform);
            combiner.Orphaned = true;
            head.HeadMeshRenderer.transform.SetParent(head.transform);
            head.HeadMeshRenderer.transform.SetAsFirstSibling();
        }

        /// <summary>
        /// Destroys the pieces, keeps the output under the character root renamed "FakeHead", and
        /// turns off the renderer of the character's own Head rather than Root.Head.
        /// </summary>
        private void OnNoHeadMeshCombined(SkinnedMeshRenderer smr)
        {
            GameObject combinedObj = smr.gameObject;

            DestroyHeadMeshes();

            // Parent to treatmentroom
            combinedObj.transform.SetParent(_characterEntity.GetComponent<IllnessPatientHumanCharacter>().Root.transform);
            smr.name = "FakeHead";

            // Disable character head mesh renderer
            CharacterHead head = _characterEntity.GetComponent<IllnessPatientHumanCharacter>().Head;
            head.HeadMeshRenderer.enabled = false;
        }

        /// <summary>
        /// Frees the pieces and the part load but leaves _ticket held.
        /// </summary>
        public void OnInterrupted()
        {
            ReleaseAsyncObjects();
        }

        /// <summary>
        /// Runs once before the type is first used; these glasses, masks, hats and accessories
        /// labels go to every part load started by Initialise.
        /// </summary>
        static IllnessLightHeadedComponent()
        {
            _preloads = new HashSet<string>(4)
            {
                CharacterModule.GlassesLabel,
                CharacterModule.MasksLabel,
                CharacterModule.HatsLabel,
                CharacterModule.AccessoriesLabel
            };
        }
    }
}
